/*
 * Persists one ConnSnapshot record to the file conn_snapshot.bin in a directory, using TDR pack
 * and unpack at the current version. Save and Load both do nothing when Config.ENABLE_BUFFERING is
 * false and create the directory if it is absent. Valid reports true only after a Load that parsed
 * without error and produced a nonzero connect time, user ID and room ID.
 */
using System;
using System.IO;
using cs_relay;
using tsf4g_tdr_csharp;

namespace libLockstep
{
    public class ConnectionSnapshot
    {
        Boolean valid = false;
        public ConnSnapshot snapshot;
        LockstepSDK sdk;
        String path;

        public Boolean Valid()
        {
            // A Save alone never sets valid, so a freshly built instance stays invalid until Load
            // succeeds.
            return valid && snapshot.llConnectTicks > 0 && snapshot.dwSelfUserID > 0 && snapshot.stRoomID.dwID != 0;
        }

        public ConnectionSnapshot(LockstepSDK sdk, String path)
        {
            this.sdk = sdk;
            this.path = path;
            snapshot = new ConnSnapshot();
            snapshot.construct();
        }

        public void Save()
        {
            if (!Config.ENABLE_BUFFERING)
            {
                return;
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            TdrWriteBuf buf = new TdrWriteBuf(1024);
            snapshot.pack(ref buf, ConnSnapshot.CURRVERSION);
            try
            {
                // path is joined to the file name with no separator, so it must already end with
                // one.
                FileStream fs = new FileStream(path + "conn_snapshot.bin", FileMode.OpenOrCreate, FileAccess.Write);
                fs.Write(buf.getBeginPtr(), 0, buf.getUsedSize());
                fs.Close();
            }
            catch (Exception e)
            {
                sdk.Logger.LogError(e.ToString());
            }
        }

        public void Load()
        {
            if (!Config.ENABLE_BUFFERING)
            {
                return;
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            try
            {
                FileStream fs = new FileStream(path + "conn_snapshot.bin", FileMode.Open, FileAccess.Read);
                byte[] t = new byte[fs.Length];
                fs.Read(t, 0, (int)fs.Length);
                fs.Close();
                int offset = 0;
                TdrError.ErrorType parseRet = snapshot.unpack(ref t, t.Length, ref offset, ConnSnapshot.CURRVERSION);
                // A parse failure sets valid to false, while a missing file or other exception
                // leaves valid unchanged.
                valid = (parseRet == TdrError.ErrorType.TDR_NO_ERROR);
            }
            catch (FileNotFoundException)
            {
                sdk.Logger.LogInfo("not found snapshot file");
            }
            catch (Exception e)
            {
                sdk.Logger.LogError(e.ToString());
            }
        }
    }
}
