/*
 * Game status: FRONTEND is 1 and BACKEND is 2, and 0 has no member.
 */
using UnityEngine;
using GameDevelopment;

#region SocialData
public enum Tp2GameStatus
{
    FRONTEND = 1,
    BACKEND = 2
}
#endregion
