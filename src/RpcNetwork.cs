using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using peldevio;
using UnityEngine;

/// <summary>
/// A TCP client for RPC messages (used from Lua through RpcNetworkWrap).
/// Framing, both ways: every message is a 4-byte big-endian length followed by that many bytes
/// of payload (at most MaxMessage); callRpc sends one message, onRecieveDelegate gets one
/// message's payload as a MemoryStream at position 0.
/// connect returns at once: a background thread connects and reads. The delegates run on the
/// main thread through Loom: onConnectedDelegate when connected, onRecieveDelegate per message,
/// onDisconnectedDelegate once when the connection ends (refused, closed by the peer, broken or
/// by disconnect). Messages sent while connecting go out once connected.
/// </summary>
public class RpcNetwork
{
    public delegate void OnConnected();
    public delegate void OnDisconnected();
    public delegate void OnRecieve(MemoryStream stream);

    public const int MaxMessage = 16 * 1024 * 1024;

    public OnConnected onConnectedDelegate;
    public OnDisconnected onDisconnectedDelegate;
    public OnRecieve onRecieveDelegate;

    private readonly object mLock = new object();
    private TcpClient mClient;
    private NetworkStream mStream;
    private readonly List<byte[]> mPending = new List<byte[]>();

    public void connect(string host, int port)
    {
        disconnect();
        Loom loom = Loom.Current;
        TcpClient client = new TcpClient();
        client.NoDelay = true;
        lock (mLock)
        {
            mClient = client;
        }
        Thread thread = new Thread(() => run(client, host, port));
        thread.IsBackground = true;
        thread.Name = "RpcNetwork " + host + ":" + port;
        thread.Start();
    }

    public void disconnect()
    {
        TcpClient client;
        lock (mLock)
        {
            client = mClient;
            mClient = null;
            mStream = null;
            mPending.Clear();
        }
        if (client != null)
        {
            client.Close();
        }
    }

    public void callRpc(byte[] data)
    {
        byte[] frame = new byte[4 + data.Length];
        frame[0] = (byte)(data.Length >> 24);
        frame[1] = (byte)(data.Length >> 16);
        frame[2] = (byte)(data.Length >> 8);
        frame[3] = (byte)data.Length;
        Buffer.BlockCopy(data, 0, frame, 4, data.Length);
        lock (mLock)
        {
            if (mClient == null)
            {
                Debug.LogWarning("RpcNetwork: not connected, message of " + data.Length + " bytes dropped");
                return;
            }
            if (mStream == null)
            {
                mPending.Add(frame);
                return;
            }
            try
            {
                mStream.Write(frame, 0, frame.Length);
            }
            catch (Exception e)
            {
                Debug.LogWarning("RpcNetwork: send failed: " + e.Message);
                mClient.Close();
            }
        }
    }

    private void run(TcpClient client, string host, int port)
    {
        try
        {
            client.Connect(host, port);
            NetworkStream stream = client.GetStream();
            lock (mLock)
            {
                if (mClient != client)
                {
                    return;
                }
                foreach (byte[] frame in mPending)
                {
                    stream.Write(frame, 0, frame.Length);
                }
                mPending.Clear();
                mStream = stream;
            }
            Loom.QueueOnMainThread(() =>
            {
                if (onConnectedDelegate != null)
                {
                    onConnectedDelegate();
                }
            });

            byte[] header = new byte[4];
            while (readFully(stream, header, 4))
            {
                int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
                if (length < 0 || length > MaxMessage)
                {
                    Debug.LogWarning("RpcNetwork: bad message length " + length);
                    break;
                }
                byte[] payload = new byte[length];
                if (!readFully(stream, payload, length))
                {
                    break;
                }
                Loom.QueueOnMainThread(() =>
                {
                    if (onRecieveDelegate != null)
                    {
                        onRecieveDelegate(new MemoryStream(payload, false));
                    }
                });
            }
        }
        catch (Exception e)
        {
            if (e is SocketException || e is IOException)
            {
                Debug.Log("RpcNetwork: " + host + ":" + port + " " + e.Message);
            }
            else if (!(e is ObjectDisposedException))
            {
                Debug.LogException(e);
            }
        }
        finally
        {
            // A connection replaced by a newer connect() ends without telling: its callback could
            // only arrive after the new one's.
            bool replaced;
            lock (mLock)
            {
                replaced = mClient != null && mClient != client;
                if (mClient == client)
                {
                    mClient = null;
                    mStream = null;
                    mPending.Clear();
                }
            }
            client.Close();
            if (!replaced)
            {
                Loom.QueueOnMainThread(() =>
                {
                    if (onDisconnectedDelegate != null)
                    {
                        onDisconnectedDelegate();
                    }
                });
            }
        }
    }

    private static bool readFully(Stream stream, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }
}
