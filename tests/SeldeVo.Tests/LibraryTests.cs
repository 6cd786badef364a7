/*
 * Exercises RENVALOR's task pool, its UI-thread event queue and its timer, DataStructure's audio
 * channels and lame compression, and the hashing, encoding, JSON and image helpers. Each test
 * builds its inputs on disk or in memory and checks exact results. The asynchronous checks share
 * one shape: work is queued on a worker, its events wait in AsyncTaskManager's queue, and the test
 * drains that queue itself, either with DispatchAll or by waiting through Env.Wait and Env.Pump,
 * before it asserts. The audio channels are private, so they are read through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using DataStructure;
using RENVALOR;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;
using Xunit;

namespace SeldeVo.Tests
{
    /// <summary>
    /// RENVALOR's worker pool, event queue and timers; DataStructure's audio; the helpers the jobs
    /// rest on.
    /// </summary>
    public class LibraryTests
    {
        public LibraryTests()
        {
            // xUnit builds a new instance for every test, so Env.Init runs before each one, and
            // every library call below relies on the state it sets up.
            Env.Init();
        }

        [Fact]
        public void Pool_runs_tasks_off_the_UI_thread_and_DispatchAll_runs_handlers_on_it()
        {
            // Managed thread ids are positive, so handler staying 0 means its handler has not run.
            // Worker starts equal to ui, so the NotEqual check also fails if the task never ran.
            int ui = Thread.CurrentThread.ManagedThreadId;
            int worker = ui, handler = 0;
            var task = new AsyncBaseTask();
            var done = new ManualResetEvent(false);
            AsyncTaskManager.Instance().AddTask(s =>
            {
                worker = Thread.CurrentThread.ManagedThreadId;
                // Notify is called from the worker thread, yet the handler must run on whichever
                // thread later calls DispatchAll.
                AsyncTaskManager.Instance().Notify(t => handler = Thread.CurrentThread.ManagedThreadId, new TaskEvent(task));
                done.Set();
            }, null);
            // The five-second cap makes a pool that never runs the task fail the test instead of
            // hanging it.
            Assert.True(done.WaitOne(5000));
            Assert.NotEqual(ui, worker);
            Assert.Equal(0, handler); // queued, not run, until the UI thread drains the queue
            AsyncTaskManager.Instance().DispatchAll();
            Assert.Equal(ui, handler);

            // The event of a stopped task is dropped.
            var stopped = new AsyncBaseTask();
            bool called = false;
            AsyncTaskManager.Instance().Notify(t => called = true, new TaskEvent(stopped));
            // stop() comes after Notify but before DispatchAll, so the event is dropped on the
            // strength of its task's state at dispatch time.
            stopped.stop();
            AsyncTaskManager.Instance().DispatchAll();
            Assert.False(called);
        }

        [Fact]
        public void AddThreadTaskToFirst_goes_ahead_of_queued_tasks()
        {
            // A single worker makes the queue order visible. While it sits in the gated task, the
            // next two wait, and AddThreadTaskToFirst puts its task in front of the one added with
            // AddThreadTaskLast.
            var pool = new RENVALOR.ThreadMode.ThreadPool(1);
            var gate = new ManualResetEvent(false);
            var order = new List<string>();
            // This counts the two ordering tasks, not the gate task.
            var done = new CountdownEvent(2);
            pool.AddThreadTaskLast(s => gate.WaitOne());
            pool.AddThreadTaskLast(s => { lock (order) order.Add("last"); done.Signal(); });
            pool.AddThreadTaskToFirst(s => { lock (order) order.Add("first"); done.Signal(); });
            // The gate opens only after all three tasks are queued, so the order cannot depend on
            // timing.
            gate.Set();
            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { "first", "last" }, order);
            pool.Stop(false);
        }

        [Fact]
        public void Timer_ticks_through_the_manager_loop_until_stopped()
        {
            var timer = new AsyncTimerTask();
            int ticks = 0;
            timer.eventTick += t => ticks++;
            // The interval is 30 ms. Ticks are counted only while the test pumps the manager loop,
            // since eventTick is raised through it.
            timer.start(30);
            Env.Wait(() => ticks >= 3);
            timer.stop();
            // The first pump lets through a tick that was already queued before stop(). After
            // that, the count must not move across another 200 ms.
            Env.Pump(50);
            int after = ticks;
            Env.Pump(200);
            Assert.Equal(after, ticks);
        }

        [Fact]
        public void Audio_channels_play_and_stop_on_their_own()
        {
            Audio.init();
            string file = Path.Combine(Env.Dir("audio"), "a.mp3");
            // The bytes start with "ID3", which the check at the end accepts as MP3. The rest is
            // random and is not real audio.
            File.WriteAllBytes(file, Encoding.ASCII.GetBytes("ID3").Concat(Env.RandomBytes(100)).ToArray());

            Assert.True(Audio.SE_Play(file));
            Assert.True(Audio.BGS_Play(file));
            Assert.True(Audio.VOICE_Play(file));
            Assert.False(Audio.BGM_IsPlayIng()); // the other channels leave BGM alone
            foreach (string ch in new[] { "SE", "BGS", "VOICE" })
                Assert.Equal(AudioClass.State.mPlaying, Channel(ch).GetState());
            Audio.SE_Stop();
            Audio.BGS_Stop();
            Audio.VOICE_Stop();
            foreach (string ch in new[] { "SE", "BGS", "VOICE" })
                Assert.Equal(AudioClass.State.mStopped, Channel(ch).GetState());

            Assert.True(Audio.BGM_Play(file));
            Assert.True(Audio.BGM_IsPlayIng());
            Audio.BGM_Stop();
            Assert.False(Audio.BGM_IsPlayIng());

            // Bytes are stored under their MD5 in the RES folder, and that file plays.
            byte[] bytes = Env.RandomBytes(500);
            // Given bytes, BGM_Play writes them to ApplicationData\RES\<md5>.mp3 and plays that
            // path, as the next three asserts check.
            Audio.BGM_Play(bytes);
            string stored = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RES", Utils.MD5(bytes) + ".mp3");
            Assert.Equal(bytes, File.ReadAllBytes(stored));
            Assert.EndsWith(Utils.MD5(bytes) + ".mp3", Channel("BGM").FileName);
            Assert.True(Audio.BGM_IsPlayIng());
            Audio.BGM_Stop();

            Assert.True(Audio.IsMp3File(file));
            string other = Path.Combine(Env.Dir("audio"), "b.wav");
            File.WriteAllBytes(other, Encoding.ASCII.GetBytes("RIFF0000WAVE"));
            Assert.False(Audio.IsMp3File(other));
        }

        /// <summary>
        /// Reads the private static AudioClass field of Audio with the given name, for example
        /// "BGM". If no such field exists, GetField returns null and the GetValue call throws.
        /// </summary>
        static AudioClass Channel(string name)
        {
            return (AudioClass)typeof(Audio).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        [Fact]
        public void CompressMusic_turns_a_wav_into_an_mp3_through_lame()
        {
            string dir = Env.Dir("lame");
            string wav = Path.Combine(dir, "in.wav");
            string mp3 = Path.Combine(dir, "out.mp3");
            File.WriteAllBytes(wav, Wav(8000, 8000));
            // This is the folder handed to CompressMusic as its last argument, resolved five
            // directories above the test binaries.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            // The finally puts the process's current directory back, whatever CompressMusic did to
            // it, so later tests resolve relative paths as before.
            string cwd = Environment.CurrentDirectory;
            try
            {
                Assert.True(Audio.CompressMusic(wav, mp3, 5, stubs));
                Assert.True(new FileInfo(mp3).Length > 0);
                // A missing input file must give false rather than throw.
                Assert.False(Audio.CompressMusic(Path.Combine(dir, "missing.wav"), mp3 + "2", 5, stubs));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        /// <summary>
        /// A mono 16-bit PCM WAV of a 440 Hz tone.
        /// </summary>
        static byte[] Wav(int rate, int samples)
        {
            // The header is: "RIFF", the RIFF size, "WAVE", then a 16-byte fmt chunk (format 1 is
            // PCM, 1 channel, the rate, byte rate = rate*2, block align 2, 16 bits), then the data
            // chunk. With rate 8000 and 8000 samples this is one second: 16000 data bytes and a
            // RIFF size of 16036.
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            // The 36 counts "WAVE" (4), the fmt chunk with its header (24) and the data chunk
            // header (8).
            w.Write(36 + samples * 2);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write((short)1);
            w.Write((short)1);
            w.Write(rate);
            w.Write(rate * 2);
            w.Write((short)2);
            w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(samples * 2);
            for (int i = 0; i < samples; i++)
                w.Write((short)(Math.Sin(2 * Math.PI * 440 * i / rate) * 8000));
            return ms.ToArray();
        }

        [Fact]
        public void Helpers_hash_encode_parse_and_refuse_gifs()
        {
            string dir = Env.Dir("helpers");
            string file = Path.Combine(dir, "abc.txt");
            File.WriteAllText(file, "abc");
            // This is the well-known MD5 of "abc" in lowercase hex, and the path and byte
            // overloads must agree on it.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utils.MD5(file));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utils.MD5(Encoding.ASCII.GetBytes("abc")));
            // For a missing file, MD5 gives null while FileSize gives 0.
            Assert.Null(Utils.MD5(Path.Combine(dir, "missing")));
            Assert.Equal(3, Utils.FileSize(file));
            Assert.Equal(0, Utils.FileSize(Path.Combine(dir, "missing")));
            // These are the UTF-8 bytes in uppercase hex: 'A' is 41 and 'é' is C3 A9.
            Assert.Equal("41C3A9", Utils.HexEncode("Aé"));
            // With a width of 7, three wide characters take 6 and a fourth would reach 8, so the
            // text stops at three and gets "..".
            Assert.Equal("素材包..", RootClass.getStringByLength("素材包名字", 7)); // a wide character counts two
            // Seven ASCII characters are exactly 7 wide, so nothing is cut and no dots are added.
            Assert.Equal("pack_12", RootClass.getStringByLength("pack_12", 7));

            // Values come back as strings ("1", not 1) and a JSON null as null. JPropertyToObj
            // then turns the string into the requested type.
            var h = Utils.JsonToHash("{\"ret\":1,\"msg\":\"好\",\"none\":null}");
            Assert.Equal("1", h["ret"]);
            Assert.Equal("好", h["msg"]);
            Assert.Null(h["none"]);
            Assert.Equal(1, (int)WebClass.JPropertyToObj(h["ret"], typeof(int)));
            // A JSON array or unparsable text gives null instead of throwing.
            Assert.Null(Utils.JsonToHash("[1,2]"));
            Assert.Null(Utils.JsonToHash("{bad"));

            string gif = Path.Combine(dir, "a.gif");
            // A GIF is refused with null, while a PNG of the same size loads.
            using (var bmp = new Bitmap(4, 4)) bmp.Save(gif, ImageFormat.Gif);
            Assert.Null(FileClass.loadImage(gif));
            string png = Path.Combine(dir, "a.png");
            using (var bmp = new Bitmap(4, 4)) bmp.Save(png, ImageFormat.Png);
            Assert.Equal(4, FileClass.loadImage(png).Width);
        }
    }
}
