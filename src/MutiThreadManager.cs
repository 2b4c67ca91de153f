using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;

public class MutiThreadManager : MonoBehaviour {
	private static MutiThreadManager _Instance = null;

	public static MutiThreadManager Instance {
		get {
			return _Instance;
		}
	}

	public string LoadSaveFile { get; set; }//要保存的文件名
	public string WriteSaveFile { get; set; }//要保存的文件名

	public TreadStatus LoadStatus { get; set; }
	public TreadStatus WriteStatus { get; set; }

	public FileStream DownLoadFS { get; set; }

	public FileStream WriteFS { get; set; }

	public string Url { get; set; }

	public ThreadCompleteDelegate OnLoadComplete;
	public ThreadCompleteDelegate OnWriteComplete;

	public ThreadProgressDelegate OnLoadProgress;

	private void Awake() {
		// The last instance to wake becomes the shared Instance.
		_Instance = this;
		LoadStatus = TreadStatus.DONE;
		WriteStatus = TreadStatus.DONE;
	}

	private void OnApplicationQuit() {
		Close();
	}

	/// <summary>
	/// Closes any open streams and forces both statuses back to DONE, so a new Load or Write is
	/// accepted afterwards even if a worker is still running; such a worker, finding its stream
	/// released, then ends without reporting.
	/// </summary>
	public void Close() {
		// Each stream is released before it is closed, so its worker sees it released once it fails.
		FileStream fs = DownLoadFS;
		if (fs != null) {
			DownLoadFS = null;
			fs.Close();
		}
		fs = WriteFS;
		if (fs != null) {
			WriteFS = null;
			fs.Close();
		}
		LoadStatus = TreadStatus.DONE;
		WriteStatus = TreadStatus.DONE;
	}

	public void Load(string serverUrl, string fileName, string localUrl) {
		// A new download is silently dropped unless LoadStatus is DONE; nothing shown here sets it
		// to another value, so the worker thread must do so and reset it when finished.
		if (LoadStatus != TreadStatus.DONE) {
			return;
		}
		Url = serverUrl + "/" + fileName;
		LoadSaveFile = localUrl + "/" + fileName;
		// Any existing local copy is deleted before the request is made, so a failed download
		// leaves no file rather than the old one.
		if (File.Exists(LoadSaveFile)) {
			File.Delete(LoadSaveFile);
		}

		HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
		ThreadDownload td = new ThreadDownload(request, this);
		Thread trd = new Thread(new ThreadStart(td.Run));
		trd.Start();
	}


	/// <summary>
	/// These callbacks run on whichever thread calls them, so handlers should avoid Unity APIs
	/// unless that caller is the main thread.
	/// </summary>
	public void LoadComplete() {
		if (OnLoadComplete != null) {
			OnLoadComplete();
		}
	}

	public void LoadProgress(int p) {
		if (OnLoadProgress != null) {
			OnLoadProgress(p);
		}
	}


	public void WriteComplete() {
		if (OnWriteComplete != null) {
			OnWriteComplete();
		}
	}

	public void Write(string fileName, byte[] bytes) {
		if (WriteStatus != TreadStatus.DONE) {
			return;
		}
		WriteSaveFile = fileName;
		if (File.Exists(WriteSaveFile)) {
			File.Delete(WriteSaveFile);
		}

		ThreadWrite tw = new ThreadWrite(bytes, this);
		Thread trd = new Thread(new ThreadStart(tw.Run));
		trd.Start();
	}

	public void HttpResponseError() {
		Debug.LogError("HttpResponseError:" + Url);
	}

	public void ThreadWriteError(string filename) {
		Debug.LogError("ThreadWriteError:" + filename);
	}

}
