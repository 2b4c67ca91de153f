// Callbacks of FacebookManager's requests to the Facebook SDK: a login's token, or whether the
// user cancelled and the SDK's error text; the other requests pass the SDK's raw result text.

public delegate void OnFBLoginSuccessed(Facebook.Unity.AccessToken token);
public delegate void OnFBLoginFailed(bool cancelled, string error);
public delegate void OnFBShareLinkSuccessed(string postId);
public delegate void OnFBShareLinkFailed(bool cancelled, string error);
public delegate void OnGetFBInfo(string rawResult);
public delegate void OnGetFBFriendInfo(string rawResult);
public delegate void OnFBInvitedResult(string rawResult);
