using System;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;

public delegate void ThreadProgressDelegate2(int p1, int p2);
public delegate void ThreadStartDelegate();

public class ThreadDownload
{
	private MutiThreadManager instance;
	private HttpWebRequest request;
	private const int buffSize = 2048;
	public ThreadDownload(HttpWebRequest request, MutiThreadManager _instance )
	{

		this.request = request;
		this.instance = _instance;
		// Marking EXCUTE before the thread runs makes CheckLoad refuse a second download until Run
		// sets DONE.
		instance.LoadStatus = TreadStatus.EXCUTE;
	}

	public void Run()
	{
		string path = instance.LoadSaveFile;
		byte[] buff = new byte[buffSize];
		int length;
		Stream readStream = null;
		// The worker's own stream: Close may release instance.DownLoadFS and a later Load set its own.
		FileStream fs = null;
		try
		{
		FileInfo fileInfo = new FileInfo(path);
		if ( !fileInfo.Exists )
		{
			Directory.CreateDirectory(fileInfo.DirectoryName);
		}
		// FileMode.Create truncates any file left by an earlier attempt, so the download starts at
		// zero bytes.
		fs = instance.DownLoadFS = new FileStream(path, FileMode.Create);
			readStream = request.GetResponse().GetResponseStream();
			length = readStream.Read( buff, 0, buffSize ); //把字节从流中读入字节数组。

			while ( length > 0 )
			{ //接收数据，写入文件
				fs.Write( buff, 0, length ); 
				Thread.Sleep(10);
				length = readStream.Read( buff, 0, buffSize );
				
				// Reports kilobytes written so far, using whole-number division. For example, 5000
				// bytes gives 4.
				instance.LoadProgress( (int)fs.Length / 1024);
			}
			fs.Close();
			readStream.Close();
		}
		catch ( Exception ex )
		{
            if ( fs != null )
                fs.Close();
			if( readStream != null )
				readStream.Close();
			// A download whose stream Close released is dropped unreported: its file may be a new
			// Load's, and the entry stays first so the restarted update loads it again.
			if ( fs != null && instance.DownLoadFS != fs )
				return;
			instance.HttpResponseError();
			// A failed file is dropped and not reported loaded, so it is not recorded in the local
			// list and the next launch queues it again; reporting the entry's write done goes on to
			// the next file.
			File.Delete(path);
			instance.LoadStatus = TreadStatus.DONE;
			instance.WriteComplete();
			return;
		}
		instance.LoadStatus = TreadStatus.DONE;
		instance.LoadComplete();
	}
}

public class ThreadWrite
{
	private byte[] bytes;
	private MutiThreadManager instance;
	private const int buffSize = 2048;
	public ThreadWrite(byte[] _bytes, MutiThreadManager _instance )
	{
		this.bytes = _bytes;
		this.instance = _instance;
		instance.WriteStatus = TreadStatus.EXCUTE;
	}

	public void Run()
	{
        int count = this.bytes.Length;

        FileInfo fileInfo = new FileInfo( instance.WriteSaveFile );
		if ( !fileInfo.Exists )
		{
			Directory.CreateDirectory(fileInfo.DirectoryName);
		}

        // FileMode.Create truncates, so the version list is replaced whole rather than appended
        // to.
        FileStream fs = instance.WriteFS = new FileStream(instance.WriteSaveFile, FileMode.Create);
		try
		{
            fs.Write(bytes, 0, count);
            

            fs.Close();
		}
		catch ( Exception ex )
		{
            fs.Close();
			// A write whose stream Close released is not reported, so the entry is loaded again.
			if ( instance.WriteFS != fs )
				return;

            instance.ThreadWriteError(instance.WriteSaveFile);
        }
		instance.WriteStatus = TreadStatus.DONE;
		instance.WriteComplete();
	}
}
