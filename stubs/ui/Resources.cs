// Stand-in for the maker's art/sound packs (bririlin.unity.ui: ResourceManager, Seb, Sound, SoundPlayer):
// a pack is a text description of blank images, blank sprite sheets and silent sounds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace bririlin.unity.ui
{
    public class ResourceManager
    {
        public Image[] img = new Image[0];
        public Seb[] seb = new Seb[0];
        public Sound[] sound = new Sound[0];

        public ResourceManager(object a, object b, object c, object d, object e, object f, object g) { }

        // Reads <out>/res/<name>.
        public void Load(string name, int flag)
        {
            Load(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "res", name)), flag);
        }

        // UTF-8 lines: "img COUNT W H", "seb COUNT W H [LETTERS]", "sound COUNT"; '#' starts a comment.
        // LETTERS: the sheets are digit sheets, frame n shows the n-th letter ('_': a frame that is no letter).
        public void Load(byte[] data, int flag)
        {
            var imgs = new List<Image>(img);
            var sebs = new List<Seb>(seb);
            var sounds = new List<Sound>(sound);
            foreach (string raw in Encoding.UTF8.GetString(data).Split('\n'))
            {
                string line = raw;
                int hash = line.IndexOf('#');
                if (hash >= 0) line = line.Substring(0, hash);
                string[] w = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                int count = int.Parse(w[1]);
                for (int i = 0; i < count; i++)
                {
                    switch (w[0])
                    {
                        case "img": imgs.Add(new Image(int.Parse(w[2]), int.Parse(w[3]))); break;
                        case "seb": sebs.Add(new Seb(this, int.Parse(w[2]), int.Parse(w[3]), w.Length > 4 ? w[4] : null)); break;
                        case "sound": sounds.Add(new Sound()); break;
                        default: throw new FormatException("unknown pack directive: " + raw);
                    }
                }
            }
            img = imgs.ToArray();
            seb = sebs.ToArray();
            sound = sounds.ToArray();
        }

        public void Dispose() { }
    }

    // Sprite sheet: every frame is one sprite of W x H taken from image 0, in one layer.
    // A sprite is {attr, image index, u, v, w, h, offset x, offset y}.
    // A digit sheet draws its frames' letters as text (a number on the screen).
    public class Seb
    {
        readonly ResourceManager manager_;
        readonly int width_, height_;
        readonly string letters_;

        public Seb(ResourceManager manager, int width, int height, string letters = null)
        {
            manager_ = manager; width_ = width; height_ = height; letters_ = letters;
        }

        public ResourceManager GetManager() { return manager_; }
        public int[] GetSprite(int frame, int index) { return new int[] { 0, 0, 0, 0, width_, height_, 0, 0 }; }
        public int[][] GetSprites(int frame) { return new int[][] { GetSprite(frame, 0) }; }
        public int[] GetBoundingRect() { return new int[] { 0, 0, width_, height_ }; }
        public int GetLayersNum() { return 1; }
        public void Frame() { }
        public void Draw(Graphics g, float x, float y, Image[] imgs, int frame) { }
        public void DrawFrame(Graphics g, float x, float y, Image[] imgs, int frame, int layer)
        {
            if (letters_ != null && frame >= 0 && frame < letters_.Length && letters_[frame] != '_')
                g.DrawLetter(letters_[frame], x, y, width_, height_);
        }
    }

    public class Sound
    {
        internal int state_;

        // 2 while playing.
        public int GetState() { return state_; }
        public void Stop() { state_ = 0; }
        public void SetLoop(int loop) { }
        public void SetSoundType(int type) { }
    }

    public class SoundPlayer
    {
        static readonly SoundPlayer instance_ = new SoundPlayer();

        public static SoundPlayer GetInstance() { return instance_; }
        public void Play(Sound sound) { sound.state_ = 2; }
        public void SetVolume(int type, int volume) { }
        public void SetMute(int type, bool mute) { }
    }
}
