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
		try
		{
		FileInfo fileInfo = new FileInfo(path);
		if ( !fileInfo.Exists )
		{
			Directory.CreateDirectory(fileInfo.DirectoryName);
		}
		// FileMode.Create truncates any file left by an earlier attempt, so the download starts at
		// zero bytes.
		instance.DownLoadFS = new FileStream(path, FileMode.Create);
			readStream = request.GetResponse().GetResponseStream();
			length = readStream.Read( buff, 0, buffSize ); //把字节从流中读入字节数组。

			while ( length > 0 )
			{ //接收数据，写入文件
				instance.DownLoadFS.Write( buff, 0, length ); 
				Thread.Sleep(10);
				length = readStream.Read( buff, 0, buffSize );
				
				// Reports kilobytes written so far, using whole-number division. For example, 5000
				// bytes gives 4.
				instance.LoadProgress( (int)instance.DownLoadFS.Length / 1024);
			}
			instance.DownLoadFS.Close();
			readStream.Close();
		}
		catch ( Exception ex )
		{
            if ( instance.DownLoadFS != null )
                instance.DownLoadFS.Close();
			if( readStream != null )
				readStream.Close();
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
        instance.WriteFS = new FileStream(instance.WriteSaveFile, FileMode.Create);
		try
		{
            instance.WriteFS.Write(bytes, 0, count);
            

            instance.WriteFS.Close();
		}
		catch ( Exception ex )
		{
            if ( instance.WriteFS != null )
				instance.WriteFS.Close();

            instance.ThreadWriteError(instance.WriteSaveFile);
        }
		instance.WriteStatus = TreadStatus.DONE;
		instance.WriteComplete();
	}
}
