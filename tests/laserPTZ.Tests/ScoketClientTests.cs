/*
 * Checks the detection client end to end against a TcpListener opened at the configured scoketIp
 * and scoketPort. The listener is started before ScoketClient.start so the connect succeeds.
 * Results arrive as JSON lines ended by \r\n. The tests split them across writes to check that
 * partial reads are joined and a split terminator is matched, then draw the parsed boxes with
 * drawRange and drawLabel. ScoketClient's state is static, so each test ends with its connection
 * closed or lost. A separate class checks what DatabaseHelper.OpenDB returns for the configured
 * and a wrong password.
 */
using laserPTZ.AI;
using OpenCvSharp;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace laserPTZ.Tests
{
    /// <summary>
    /// The detection client as a caller uses it, against a listener where scoketIp/scoketPort point. It runs in
    /// the "ui" collection so that WinForms starts first: Mono's WinForms initialises GTK 2, which aborts once
    /// OpenCV's GTK 3 is loaded.
    /// </summary>
    [Collection("ui")]
    public class ScoketClientTests
    {
        [Fact]
        public void Client_JoinsAResultSplitOverReads_DrawsItsBoxesAndLabel_AndCloses()
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(ConfigHelper.GetAppConfig("scoketIp")), int.Parse(ConfigHelper.GetAppConfig("scoketPort")));
            listener.Start();
            try
            {
                ScoketClient.start();
                Assert.True(ScoketClient.isConnect);
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    NetworkStream stream = peer.GetStream();
                    byte[] result = Encoding.UTF8.GetBytes("{\"msg\":[{\"class_id\":\"3\",\"confidence\":\"0.66\",\"left_top\":[0.1,0.2],\"right_bottom\":[0.5,0.6]}]}\r\n");
                    // Only the first 40 bytes go out, stopping mid-object. After a pause, the
                    // result must not yet show the new confidence.
                    stream.Write(result, 0, 40);
                    Thread.Sleep(300);
                    Assert.NotEqual("0.66", ScoketClient.responseData.Msg?[0].Confidence);
                    stream.Write(result, 40, result.Length - 40);
                    Ui.WaitUntil(() => ScoketClient.responseData.Msg?[0].Confidence == "0.66");
                    Msg box = Assert.Single(ScoketClient.responseData.Msg);
                    // left_top holds fractions of the frame: 0.1 across and 0.2 down.
                    Assert.Equal(new[] { 0.1f, 0.2f }, box.Left_top);
                    Assert.Equal("0.66", box.Confidence);

                    using (Mat frame = new Mat(100, 100, MatType.CV_8UC3, Scalar.Black))
                    {
                        // On a 100 × 100 frame the box spans columns 10–50 and rows 20–60. A pixel
                        // on the top edge (row 20, column 30) or the left edge (row 40, column 10)
                        // is drawn, while the inside at row 40, column 30 stays black, so only an
                        // outline is expected.
                        ScoketClient.drawRange(frame, 100, 100);
                        Assert.True(frame.At<Vec3b>(20, 30) != new Vec3b(0, 0, 0) || frame.At<Vec3b>(40, 10) != new Vec3b(0, 0, 0));
                        Assert.Equal(new Vec3b(0, 0, 0), frame.At<Vec3b>(40, 30));
                    }
                    using (Mat frame = new Mat(100, 300, MatType.CV_8UC3, Scalar.White))
                    {
                        // The label drawn on a white frame leaves more than 50 dark pixels after
                        // an inverted threshold at 128.
                        ScoketClient.drawLabel(frame, "4321");
                        Assert.True(Cv2.CountNonZero(frame.CvtColor(ColorConversionCodes.BGR2GRAY).Threshold(128, 255, ThresholdTypes.BinaryInv)) > 50);
                    }

                    // The peer reads back exactly "close", with no terminator added.
                    ScoketClient.sendMsg("close");
                    byte[] buffer = new byte[16];
                    Assert.Equal("close", Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
                    // After close the flag is cleared, and the peer reads 0 bytes, the end of the
                    // stream.
                    ScoketClient.close();
                    Assert.False(ScoketClient.isConnect);
                    Assert.Equal(0, stream.Read(buffer, 0, buffer.Length));
                }
            }
            finally
            {
                listener.Stop();
            }
            // With the listener stopped, a new start fails to connect and leaves isConnect false.
            ScoketClient.start();
            Assert.False(ScoketClient.isConnect);
        }

        [Fact]
        public void Client_MatchesATerminatorSplitOverReads_KeepsItsResultOnAnEmptyMessage_AndEndsWhenTheServerCloses()
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(ConfigHelper.GetAppConfig("scoketIp")), int.Parse(ConfigHelper.GetAppConfig("scoketPort")));
            listener.Start();
            try
            {
                ScoketClient.start();
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    NetworkStream stream = peer.GetStream();
                    byte[] result = Encoding.UTF8.GetBytes("{\"msg\":[{\"class_id\":\"1\",\"confidence\":\"0.91\",\"left_top\":[0.1,0.1],\"right_bottom\":[0.2,0.2]}]}\r\n");
                    // Everything but the final \n is sent first, so the \r\n terminator is split
                    // across reads.
                    stream.Write(result, 0, result.Length - 1);
                    Thread.Sleep(300);
                    stream.Write(result, result.Length - 1, 1);
                    Ui.WaitUntil(() => ScoketClient.responseData.Msg[0].Confidence == "0.91");
                    // The last two bytes are sent again, forming an empty message, and the earlier
                    // result must survive it.
                    stream.Write(result, result.Length - 2, 2);
                    Thread.Sleep(300);
                    Assert.Equal("0.91", ScoketClient.responseData?.Msg[0].Confidence);
                }
                // Leaving the using block closes the peer, and the client then marks itself
                // disconnected.
                Ui.WaitUntil(() => !ScoketClient.isConnect);
            }
            finally
            {
                listener.Stop();
            }
        }
    }

    public class DatabaseHelperTests
    {
        [Fact]
        public void OpenDB_OpensTheConfiguredDatabase_AndFailsWithAWrongPassword()
        {
            // OpenDB returns 0 and leaves the connection open on success. With the password
            // changed it returns -1, and the password is restored in finally.
            Assert.Equal(0, DatabaseHelper.OpenDB());
            Assert.Equal(System.Data.ConnectionState.Open, DatabaseHelper.mySqlConnect.State);
            DatabaseHelper.CloseDB();
            string password = ConfigHelper.GetAppConfig("localDatabasePassword");
            ConfigHelper.SetAppConfig("localDatabasePassword", password + "-wrong");
            try
            {
                Assert.Equal(-1, DatabaseHelper.OpenDB());
            }
            finally
            {
                ConfigHelper.SetAppConfig("localDatabasePassword", password);
            }
        }
    }
}
