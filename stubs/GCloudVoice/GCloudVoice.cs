// Stands in for the Tencent GCloud Voice (GVoice) SDK (namespace gcloud_voice): IGCloudVoice,
// its completion callbacks and code enum, GCloudVoiceMode, GCloudVoiceRole and GCloudVoiceEngine.
// No voice service is reached; what can be done on this machine is done, and each request completes on
// the next Poll: joining a room succeeds with a new member id (quitting it gives that id back), the
// message key is applied, a recording (no microphone: a blank file at the path given, written when
// it stops) uploads under a new file id into a local folder (persistentDataPath/GCloudVoice), a
// download by that id copies it to the path asked for, and playing a file completes. An upload or
// download of a file it lacks completes with the error code. Speech-to-text needs the service, so it
// answers its error code. Settings and the microphone/speaker calls answer 0 (done).
using System;
using System.Collections.Generic;
using System.IO;

namespace gcloud_voice
{
    /// <summary>
    /// Requests are queued as closures in mPending and do their work, including any file checks and
    /// copies, only when Poll runs them. Poll runs just the count queued at its start, so a
    /// completion queued from inside a callback waits for the next Poll, and Pause holds the queue
    /// without dropping it. Member ids come from one running counter, so they are never reused
    /// while the engine lives.
    /// </summary>
    public enum GCloudVoiceMode { RealTime = 0, Messages, Translation }

    public enum GCloudVoiceRole { ANCHOR = 1, AUDIENCE = 2 }

    public abstract class IGCloudVoice
    {
        public enum GCloudVoiceCompleteCode
        {
            GV_ON_JOINROOM_SUCC = 1, GV_ON_JOINROOM_TIMEOUT, GV_ON_JOINROOM_SVR_ERR, GV_ON_JOINROOM_UNKNOWN,
            GV_ON_NET_ERR, GV_ON_QUITROOM_SUCC, GV_ON_MESSAGE_KEY_APPLIED_SUCC, GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT,
            GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR, GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN, GV_ON_UPLOAD_RECORD_DONE,
            GV_ON_UPLOAD_RECORD_ERROR, GV_ON_DOWNLOAD_RECORD_DONE, GV_ON_DOWNLOAD_RECORD_ERROR, GV_ON_STT_SUCC,
            GV_ON_STT_TIMEOUT, GV_ON_STT_APIERR, GV_ON_RSTT_SUCC, GV_ON_RSTT_TIMEOUT, GV_ON_RSTT_APIERR,
            GV_ON_PLAYFILE_DONE, GV_ON_STT_SVR_ERR
        }

        public abstract event JoinRoomCompleteHandler OnJoinRoomComplete;
        public abstract event QuitRoomCompleteHandler OnQuitRoomComplete;
        public abstract event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        public abstract event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        public abstract event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        public abstract event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;
        public abstract event SpeechToTextHandler OnSpeechToText;

        public abstract int SetAppInfo(string appID, string appKey, string openID);
        public abstract int Init();
        public abstract int SetMode(GCloudVoiceMode mode);
        public abstract int Poll();
        public abstract int Pause();
        public abstract int Resume();
        public abstract int JoinTeamRoom(string roomName, int msTimeout);
        public abstract int JoinNationalRoom(string roomName, GCloudVoiceRole role, int msTimeout);
        public abstract int JoinFMRoom(string roomName, int msTimeout);
        public abstract int QuitRoom(string roomName, int msTimeout);
        public abstract int OpenMic();
        public abstract int CloseMic();
        public abstract int OpenSpeaker();
        public abstract int CloseSpeaker();
        public abstract int ApplyMessageKey(int msTimeout);
        public abstract int SetMaxMessageLength(int msTime);
        public abstract int StartRecording(string filePath);
        public abstract int StopRecording();
        public abstract int UploadRecordedFile(string filePath, int msTimeout);
        public abstract int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout);
        public abstract int PlayRecordedFile(string downloadFilePath);
        public abstract int StopPlayFile();
        public abstract int SpeechToText(string fileID, int language, int msTimeout);
        public abstract int SetSpeakerVolume(int vol);
        public abstract int GetMicLevel();
        public abstract int GetSpeakerLevel();
        public abstract int TestMic();
        public abstract int EnableLog(bool enable);
    }

    public delegate void JoinRoomCompleteHandler(IGCloudVoice.GCloudVoiceCompleteCode code, string roomName, int memberID);
    public delegate void QuitRoomCompleteHandler(IGCloudVoice.GCloudVoiceCompleteCode code, string roomName, int memberID);
    public delegate void ApplyMessageKeyCompleteHandler(IGCloudVoice.GCloudVoiceCompleteCode code);
    public delegate void UploadReccordFileCompleteHandler(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid);
    public delegate void DownloadRecordFileCompleteHandler(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid);
    public delegate void PlayRecordFilCompleteHandler(IGCloudVoice.GCloudVoiceCompleteCode code, string filepath);
    public delegate void SpeechToTextHandler(IGCloudVoice.GCloudVoiceCompleteCode code, string fileID, string result);

    /// <summary>The engine with no voice service behind it, working on local files.</summary>
    public class GCloudVoiceEngine : IGCloudVoice
    {
        readonly Queue<Action> mPending = new Queue<Action>();
        readonly Dictionary<string, int> mRooms = new Dictionary<string, int>();
        bool mPaused;
        int mMembers;
        string mRecording;

        /// <summary>The folder the uploaded files are kept in, by file id.</summary>
        static string Store
        {
            get { return Path.Combine(UnityEngine.Application.persistentDataPath, "GCloudVoice"); }
        }

        public override event JoinRoomCompleteHandler OnJoinRoomComplete;
        public override event QuitRoomCompleteHandler OnQuitRoomComplete;
        public override event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        public override event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        public override event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        public override event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;
        public override event SpeechToTextHandler OnSpeechToText;

        public override int SetAppInfo(string appID, string appKey, string openID) { return 0; }
        public override int Init() { return 0; }
        public override int SetMode(GCloudVoiceMode mode) { return 0; }

        /// <summary>Delivers the completions of earlier requests.</summary>
        public override int Poll()
        {
            if (mPaused)
            {
                return 0;
            }
            int count = mPending.Count;
            for (int i = 0; i < count; i++)
            {
                mPending.Dequeue()();
            }
            return 0;
        }

        public override int Pause() { mPaused = true; return 0; }
        public override int Resume() { mPaused = false; return 0; }

        int Join(string roomName)
        {
            int member = mRooms[roomName] = ++mMembers;
            mPending.Enqueue(() => { if (OnJoinRoomComplete != null) OnJoinRoomComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC, roomName, member); });
            return 0;
        }

        /// <summary>
        /// The timeout and role are ignored and the join always succeeds, where the service can
        /// complete with a timeout or server error code; joining the same room again replaces its
        /// member id.
        /// </summary>
        public override int JoinTeamRoom(string roomName, int msTimeout) { return Join(roomName); }
        public override int JoinNationalRoom(string roomName, GCloudVoiceRole role, int msTimeout) { return Join(roomName); }
        public override int JoinFMRoom(string roomName, int msTimeout) { return Join(roomName); }

        public override int QuitRoom(string roomName, int msTimeout)
        {
            int member;
            mRooms.TryGetValue(roomName, out member);
            mRooms.Remove(roomName);
            mPending.Enqueue(() => { if (OnQuitRoomComplete != null) OnQuitRoomComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC, roomName, member); });
            return 0;
        }

        public override int OpenMic() { return 0; }
        public override int CloseMic() { return 0; }
        public override int OpenSpeaker() { return 0; }
        public override int CloseSpeaker() { return 0; }

        public override int ApplyMessageKey(int msTimeout)
        {
            mPending.Enqueue(() => { if (OnApplyMessageKeyComplete != null) OnApplyMessageKeyComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC); });
            return 0;
        }

        public override int SetMaxMessageLength(int msTime) { return 0; }
        public override int StartRecording(string filePath) { mRecording = filePath; return 0; }

        public override int StopRecording()
        {
            if (mRecording != null) File.WriteAllBytes(mRecording, new byte[0]);
            mRecording = null;
            return 0;
        }

        public override int UploadRecordedFile(string filePath, int msTimeout)
        {
            mPending.Enqueue(() =>
            {
                string fileID = File.Exists(filePath) ? Guid.NewGuid().ToString("N") : string.Empty;
                if (fileID.Length > 0) File.Copy(filePath, Path.Combine(Directory.CreateDirectory(Store).FullName, fileID));
                if (OnUploadReccordFileComplete != null) OnUploadReccordFileComplete(fileID.Length > 0 ? IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE : IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_ERROR, filePath, fileID);
            });
            return 0;
        }

        public override int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout)
        {
            mPending.Enqueue(() =>
            {
                string kept = Path.Combine(Store, fileID);
                bool found = fileID.Length > 0 && File.Exists(kept);
                if (found) File.Copy(kept, downloadFilePath, true);
                if (OnDownloadRecordFileComplete != null) OnDownloadRecordFileComplete(found ? IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE : IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_ERROR, downloadFilePath, fileID);
            });
            return 0;
        }

        /// <summary>
        /// No sound is played and the file is not checked: the done code arrives on the next Poll,
        /// where the SDK plays the file and reports done when playback ends.
        /// </summary>
        public override int PlayRecordedFile(string downloadFilePath)
        {
            mPending.Enqueue(() => { if (OnPlayRecordFilComplete != null) OnPlayRecordFilComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE, downloadFilePath); });
            return 0;
        }

        public override int StopPlayFile() { return 0; }

        public override int SpeechToText(string fileID, int language, int msTimeout)
        {
            mPending.Enqueue(() => { if (OnSpeechToText != null) OnSpeechToText(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_SVR_ERR, fileID, string.Empty); });
            return 0;
        }

        public override int SetSpeakerVolume(int vol) { return 0; }
        /// <summary>
        /// The levels are always 0 here; the SDK reports the live microphone and speaker levels.
        /// </summary>
        public override int GetMicLevel() { return 0; }
        public override int GetSpeakerLevel() { return 0; }
        public override int TestMic() { return 0; }
        public override int EnableLog(bool enable) { return 0; }
    }
}
