// Callbacks of the platform plugins (login, payment, keyboard, video) and of the voice SDK, as
// PluginsManager, PaymentManager and VoiceManager call them.
// The json arguments are the plugin's message text, passed on unparsed.

public delegate void OnLoginCallback(string json);
public delegate void OnLogoutCallback();
public delegate void OnPayCallback(string json);
public delegate void OnPayFinishCallback(string json);
public delegate void OnCGVideoPlayCompleteCallback(string json);
public delegate void OnKeyboardHeightCallback(int keyboardHeight, int rootviewHeight);
public delegate void OnShareToWeChatCallback(string json);

// Voice callbacks: code is the voice SDK's completion code as an int.
public delegate void OnJoinRoomCompleteCallback(int code, string roomName, int memberID);
public delegate void OnQuitRoomCompleteCallback(int code, string roomName, int memberID);
public delegate void OnApplyMessageKeyCallback(int code);
public delegate void OnUploadRecordFileCallback(int code, string filepath, string fileid);
public delegate void OnDownloadRecordFileCallback(int code, string filepath, string fileid);
public delegate void OnPlayRecordFileCallback(int code, string filepath);
public delegate void OnSpeechToTextCallback(int code, string fileID, string result);
