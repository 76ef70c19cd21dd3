/*
 * Declares the channel contracts: ITcpChannel for sockets, IHttpChannel for requests that return
 * an AsyncTask, and IObjectReader, through which a packer takes queued objects one at a time.
 */
using System.Collections.Generic;
using GameBox.Framework;

namespace GameBox.Service.NetworkManager {
    public interface IObjectReader {
        object ReadOne();
    }

    public interface IObjectWriter {
    }

    public interface INetworkChannel : System.IDisposable {
        float DrawGraph(float yOffset);
    }

    /// <summary>A socket channel; BufferSize is the size of one read.</summary>
    public interface ITcpChannel : INetworkChannel {
        int BufferSize { get; set; }
    }

    public interface IHttpChannel : INetworkChannel, IService {
        AsyncTask Request(string url, string method = "GET", IDictionary<string, object> data = null);
    }
}
