/// <summary>
/// The callbacks FacebookManager and VoiceManager hand their results to; voice codes are the
/// SDK's completion codes as int.
/// </summary>
public delegate void OnFBLoginSuccessed(Facebook.Unity.AccessToken token);
public delegate void OnFBLoginFailed(bool cancelled, string error);
public delegate void OnFBShareLinkSuccessed(string postId);
public delegate void OnFBShareLinkFailed(bool cancelled, string error);
public delegate void OnGetFBInfo(string rawResult);
public delegate void OnGetFBFriendInfo(string rawResult);
public delegate void OnFBInvitedResult(string rawResult);

public delegate void OnJoinRoomCompleteCallback(int code, string roomName, int memberID);
public delegate void OnQuitRoomCompleteCallback(int code, string roomName, int memberID);
public delegate void OnApplyMessageKeyCallback(int code);
public delegate void OnUploadRecordFileCallback(int code, string filepath, string fileid);
public delegate void OnDownloadRecordFileCallback(int code, string filepath, string fileid);
public delegate void OnPlayRecordFileCallback(int code, string filepath);
public delegate void OnSpeechToTextCallback(int code, string fileID, string result);
