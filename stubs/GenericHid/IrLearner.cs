// Stand-in for the USB HID IR learner (vendor 0x16C0, product 0x05DC) and for the FileStream that
// Windows opens on its HID handle, which Mono cannot open. HidReportStream takes one 65-byte OUT
// report per Write ([0] report ID 0, [1..64] payload) and queues exactly one 65-byte IN report as
// the learner's answer; each Read/BeginRead hands back the next one, on a pool thread, after Pace ms
// (so the device paces the host's poll loop and the UI thread never waits).
// Commands ([1]): 0x05 start learning, 0x02 poll / fetch the next learned packet (carrier packets
// first, then pulse packets), 0x85 stop learning, 0x06 emit the held code, 0x07 download a code
// ([2]=1 header with the carrier period, [2]=2 data packets) and emit it.
//
// IR_LEARNER_CODE names a text file with the code the learner "receives" CaptureDelay ms after
// learning starts: integers separated by spaces, commas or line breaks ('#' starts a comment line),
// the first the carrier frequency in Hz, the rest the mark/space durations in microseconds,
// mark first, with a trailing mark (an odd count), e.g. for NEC: 38000  9000 4500  560 560 ... 560
// Without the variable no IR arrives: every poll is answered "not ready" until learning is stopped.
// IR_LEARNER_SENT, when set, names a file to which each emitted code is appended as one line in the
// same format (carrier Hz, then the durations).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace GenericHid
{
    internal static class IrLearner
    {
        internal const string Path = @"\\?\hid#vid_16c0&pid_05dc#ir-learner";
        internal static readonly IntPtr Handle = (IntPtr)0x16C0;
        internal const int Pace = 40;
        const int CaptureDelay = 500;

        static readonly object sync = new object();
        static bool learning;
        static DateTime captureAt;
        static Queue<byte[]> packets;                 // learned packets not yet fetched
        static int period;                            // held code: carrier period in 12 MHz ticks
        static List<int> pulses = new List<int>();    // held code: durations in µs
        static int downloadCount;

        /// <summary>The IN report the learner answers to one OUT report.</summary>
        internal static byte[] Answer(byte[] output)
        {
            byte[] reply = new byte[65];
            reply[7] = 0xF0;    // neutral
            lock (sync)
            {
                switch (output[1])
                {
                    case 0x05:
                        learning = true;
                        packets = null;
                        captureAt = DateTime.Now.AddMilliseconds(CaptureDelay);
                        reply[1] = 0xCC;
                        reply[7] = 0xF1;
                        break;
                    case 0x02:
                        if (learning && packets == null && DateTime.Now >= captureAt) packets = Capture();
                        if (learning && packets == null)
                        {
                            reply[1] = 0xFE;
                            reply[2] = 0xFE;
                            reply[7] = 0xF1;
                        }
                        else if (learning)
                        {
                            reply = packets.Dequeue();
                            learning = packets.Count > 0;
                        }
                        break;
                    case 0x85:
                        learning = false;
                        break;
                    case 0x06:
                        Emit();
                        break;
                    case 0x07:
                        if (output[2] == 0x01)
                        {
                            period = output[15] << 8 | output[16];
                            pulses = new List<int>();
                            downloadCount = 0;
                            reply[1] = 0xCC;
                            break;
                        }
                        downloadCount = output[3] << 8 | output[4];
                        for (int i = 0; i < output[6] / 2; i++) pulses.Add(output[15 + 2 * i] << 8 | output[16 + 2 * i]);
                        if (pulses.Count < downloadCount) reply[1] = 0xCC;
                        else Emit();
                        break;
                }
            }
            return reply;
        }

        /// <summary>Reads the code named by IR_LEARNER_CODE and packs it; null when none is named.</summary>
        static Queue<byte[]> Capture()
        {
            string file = Environment.GetEnvironmentVariable("IR_LEARNER_CODE");
            if (string.IsNullOrEmpty(file)) return null;
            int[] code = File.ReadAllLines(file).Where(l => !l.TrimStart().StartsWith("#"))
                .SelectMany(l => l.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries)).Select(int.Parse).ToArray();
            period = (int)Math.Round(12e6 / code[0]);
            pulses = code.Skip(1).ToList();
            Queue<byte[]> queue = new Queue<byte[]>();
            Pack(queue, 0x01, Enumerable.Repeat(period - 1, 4).ToList());   // the host adds 1 to each
            Pack(queue, 0x02, pulses);
            return queue;
        }

        /// <summary>DATA_READY packets of up to 25 big-endian values: [2] kind, [3..4] total, [5] index, [6] bytes.</summary>
        static void Pack(Queue<byte[]> queue, byte kind, List<int> values)
        {
            for (int k = 0; k * 25 < values.Count; k++)
            {
                int n = Math.Min(25, values.Count - k * 25);
                byte[] r = new byte[65];
                r[2] = kind;
                r[3] = (byte)(values.Count >> 8);
                r[4] = (byte)values.Count;
                r[5] = (byte)k;
                r[6] = (byte)(2 * n);
                r[7] = 0xF2;
                for (int i = 0; i < n; i++)
                {
                    r[15 + 2 * i] = (byte)(values[k * 25 + i] >> 8);
                    r[16 + 2 * i] = (byte)values[k * 25 + i];
                }
                queue.Enqueue(r);
            }
        }

        /// <summary>"Sends" the held code: appends it to the file IR_LEARNER_SENT names.</summary>
        static void Emit()
        {
            string file = Environment.GetEnvironmentVariable("IR_LEARNER_SENT");
            if (!string.IsNullOrEmpty(file) && period > 0)
                File.AppendAllText(file, Math.Round(12e6 / period) + " " + string.Join(" ", pulses) + "\n");
        }
    }

    /// <summary>The learner's report pipe, in place of a FileStream on the HID handle.</summary>
    internal class HidReportStream : Stream
    {
        readonly BlockingCollection<byte[]> replies = new BlockingCollection<byte[]>();

        internal HidReportStream(SafeFileHandle handle) { }

        public override bool CanRead { get { return !replies.IsAddingCompleted; } }
        public override bool CanWrite { get { return !replies.IsAddingCompleted; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
        public override void Flush() { }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] report = new byte[65];
            Array.Copy(buffer, offset, report, 0, Math.Min(count, 65));
            replies.Add(IrLearner.Answer(report));
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            byte[] reply;
            if (!replies.TryTake(out reply, Timeout.Infinite)) return 0;
            Thread.Sleep(IrLearner.Pace);
            int n = Math.Min(count, reply.Length);
            Array.Copy(reply, 0, buffer, offset, n);
            return n;
        }

        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            Task<int> read = Task.Factory.StartNew(s => Read(buffer, offset, count), state);
            if (callback != null) read.ContinueWith(t => callback(t));
            return read;
        }

        public override int EndRead(IAsyncResult asyncResult) { return ((Task<int>)asyncResult).Result; }

        protected override void Dispose(bool disposing)
        {
            replies.CompleteAdding();
            base.Dispose(disposing);
        }
    }
}
