// Stand-in for the engine's part of the app (the scene that drove the maker's framework): a console loop that runs
// the form manager's frames and feeds it the input read line by line.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using bririlin.kfw.panel;
using bririlin.unity.form;
using bririlin.unity.ui;

namespace bririlin.unity.host
{
    // Commands (between frames; frames run only when a command asks for them, and a loop that the game runs inside a
    // frame, painting and sampling the keys again, takes its frames from them too):
    //   key NAME          press NAME for one frame, then one frame released (NAME: a CanvasKey name: UP, DOWN, LEFT,
    //                     RIGHT, SELECT, SOFT1, SOFT2, 0-9, ASTERISK, POUND)
    //   hold NAME FRAMES  press NAME for FRAMES frames, then one frame released
    //   touch X Y         touch the screen at X,Y (one frame)
    //   wait FRAMES       run FRAMES frames
    //   screen            print the text drawn in the last frame with its positions, and the soft labels
    //   text STRING       answer the open text prompt, then one frame
    //   quit              end (so does the end of the input)
    // The game's own form manager keeps its frame rate (20 or 30 frames a second, its ｽﾋﾟｰﾄﾞ setting); the host adds no
    // wait of its own unless ARCADE_FRAME_MS gives a frame's least milliseconds. With 0 the game runs as fast as it can
    // on a clock that passes only as the game waits, so its frames keep their game time.
    public static class Host
    {
        public static void Run(FormManagerBase manager, TextReader input, TextWriter output)
        {
            bririlin.unity.server.GameServer.Start();
            TextWriter consoleOut = Console.Out;
            Console.SetOut(output); // the game's log and dialogs go to the same place
            try
            {
                new Loop(manager, output).Run(input);
            }
            finally
            {
                output.Flush();
                Console.SetOut(consoleOut);
            }
        }

        class Loop
        {
            readonly FormManagerBase manager_;
            readonly TextWriter out_;
            readonly int periodMs_;
            readonly Canvas canvas_ = Canvas.GetInstance();
            long frame_;
            TextReader input_;
            string line_;
            IEnumerator<bool> command_; // the command being run, a step a frame
            bool quit_;

            public Loop(FormManagerBase manager, TextWriter output)
            {
                manager_ = manager;
                out_ = output;
                string env = Environment.GetEnvironmentVariable("ARCADE_FRAME_MS");
                periodMs_ = int.TryParse(env, out int ms) ? ms : -1; // none: the game's own pace
                if (periodMs_ == 0) java.lang.JSystem.UseVirtualClock(); // as fast as it can, on the game's own clock
            }

            public void Run(TextReader input)
            {
                input_ = input;
                canvas_.SetInputServer(ServeLoopInFrame);
                while (!manager_.IsEmpty() && NextFrame()) Frame();
                if (manager_.IsEmpty()) out_.WriteLine("[host] the game has ended (no form left)");
                else if (!quit_) manager_.Terminate();
            }

            // Runs the input up to its next frame: the rest of the current command, or the next lines
            // (false: the input has ended, or quit).
            bool NextFrame()
            {
                while (!quit_)
                {
                    if (command_ != null)
                    {
                        try
                        {
                            if (command_.MoveNext()) return true;
                        }
                        catch (FormatException)
                        {
                            out_.WriteLine("[host] bad arguments: " + line_);
                        }
                        command_ = null;
                        out_.Flush();
                        continue;
                    }
                    string line = input_.ReadLine();
                    if (line == null) return false;
                    string[] w = line.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (w.Length == 0 || w[0].StartsWith("#")) continue;
                    line_ = line;
                    command_ = Command(w[0].ToLowerInvariant(), w.Length > 1 ? w[1].Trim() : "").GetEnumerator();
                }
                return false;
            }

            // A loop inside a frame (as AppData.SendSaveData's) paints and samples the keys again: it waits for the
            // player, so it takes the input's next frame, as the engine's input kept coming while such a loop ran.
            void ServeLoopInFrame()
            {
                if (NextFrame())
                {
                    frame_++;
                    return;
                }
                // the input ended (or quit) while the game waits inside a frame: the app is closed
                if (!quit_) manager_.Terminate();
                out_.WriteLine("[host] the input ended inside a frame");
                out_.Flush();
                Environment.Exit(0);
            }

            // The frames of a command, one step each (run by the host, or by a loop inside a frame).
            IEnumerable<bool> Command(string cmd, string arg)
            {
                string[] a = arg.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                switch (cmd)
                {
                    case "key":
                    case "hold":
                        int key = a.Length > 0 ? CanvasKey.FromName(a[0]) : 0;
                        if (key == 0) { out_.WriteLine("[host] unknown key: " + arg); break; }
                        int frames = cmd == "hold" ? int.Parse(a[1]) : 1;
                        canvas_.SetKeyHeld(key, true);
                        for (int i = 0; i < frames; i++) yield return true;
                        canvas_.SetKeyHeld(key, false);
                        yield return true;
                        break;
                    case "touch":
                        canvas_.Touch(int.Parse(a[0]), int.Parse(a[1]));
                        yield return true;
                        break;
                    case "wait":
                        for (int i = int.Parse(a[0]); i > 0; i--) yield return true;
                        break;
                    case "screen":
                        PrintScreen();
                        break;
                    case "text":
                        if (!MainPanel.Answer(arg)) out_.WriteLine("[host] no text prompt is open");
                        yield return true;
                        break;
                    case "quit":
                        manager_.Terminate();
                        quit_ = true;
                        break;
                    default:
                        out_.WriteLine("[host] unknown command: " + cmd);
                        break;
                }
            }

            void Frame()
            {
                var watch = Stopwatch.StartNew();
                canvas_.BeginFrame();
                try
                {
                    manager_.Update();
                    manager_.Draw();
                }
                catch (Exception e)
                {
                    out_.WriteLine("[exception] frame " + frame_ + ": " + e);
                }
                frame_++;
                int rest = periodMs_ - (int)watch.ElapsedMilliseconds;
                if (rest > 0) Thread.Sleep(rest);
            }

            void PrintScreen()
            {
                out_.WriteLine("--- screen, frame " + frame_ + " ---");
                foreach (Graphics.DrawnText t in canvas_.GetScreenTexts()) out_.WriteLine(t);
                out_.WriteLine("[soft1] " + canvas_.GetSoftLabel(0) + " [soft2] " + canvas_.GetSoftLabel(1));
                if (MainPanel.IsOpen()) out_.WriteLine("[input open]");
                out_.WriteLine("---");
            }
        }
    }
}
