// Stand-in for the engine's part of the app (the scene that drove the maker's framework): a console loop that runs
// the form manager's frames and feeds it the input read line by line.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using bririlin.kfw.panel;
using bririlin.unity.form;
using bririlin.unity.ui;

namespace bririlin.unity.host
{
    // Commands (between frames; frames run only when a command asks for them):
    //   key NAME          press NAME for one frame, then one frame released (NAME: a CanvasKey name: UP, DOWN, LEFT,
    //                     RIGHT, SELECT, SOFT1, SOFT2, 0-9, ASTERISK, POUND)
    //   hold NAME FRAMES  press NAME for FRAMES frames, then one frame released
    //   touch X Y         touch the screen at X,Y (one frame)
    //   wait FRAMES       run FRAMES frames
    //   screen            print the text drawn in the last frame with its positions, and the soft labels
    //   text STRING       answer the open text prompt, then one frame
    //   quit              end (so does the end of the input)
    // A frame takes at least ARCADE_FRAME_MS milliseconds (default 50: the game's 20 frames a second).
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

            public Loop(FormManagerBase manager, TextWriter output)
            {
                manager_ = manager;
                out_ = output;
                string env = Environment.GetEnvironmentVariable("ARCADE_FRAME_MS");
                periodMs_ = int.TryParse(env, out int ms) ? ms : 1000 / 20;
            }

            public void Run(TextReader input)
            {
                string line;
                while (!manager_.IsEmpty() && (line = input.ReadLine()) != null)
                {
                    string[] w = line.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (w.Length == 0 || w[0].StartsWith("#")) continue;
                    string arg = w.Length > 1 ? w[1].Trim() : "";
                    try
                    {
                        if (!Command(w[0].ToLowerInvariant(), arg)) return;
                    }
                    catch (FormatException)
                    {
                        out_.WriteLine("[host] bad arguments: " + line);
                    }
                    out_.Flush();
                }
                if (manager_.IsEmpty()) out_.WriteLine("[host] the game has ended (no form left)");
                else Command("quit", "");
            }

            // false ends the loop.
            bool Command(string cmd, string arg)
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
                        Frames(frames);
                        canvas_.SetKeyHeld(key, false);
                        Frames(1);
                        break;
                    case "touch":
                        canvas_.Touch(int.Parse(a[0]), int.Parse(a[1]));
                        Frames(1);
                        break;
                    case "wait":
                        Frames(int.Parse(a[0]));
                        break;
                    case "screen":
                        PrintScreen();
                        break;
                    case "text":
                        if (!MainPanel.Answer(arg)) out_.WriteLine("[host] no text prompt is open");
                        Frames(1);
                        break;
                    case "quit":
                        manager_.Terminate();
                        return false;
                    default:
                        out_.WriteLine("[host] unknown command: " + cmd);
                        break;
                }
                return true;
            }

            void Frames(int n)
            {
                for (int i = 0; i < n && !manager_.IsEmpty(); i++)
                {
                    var watch = Stopwatch.StartNew();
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
