using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Xna.Framework;

namespace Tower_Defense.Tests
{
    /// <summary>
    /// The real Game1 in its window: plays real X input (xdotool) and checks by Update frame, and
    /// calls Exit after the last frame. Frames run unthrottled, as the game counts frames, not time.
    /// </summary>
    class ScriptedGame : Game1
    {
        public int Frame;
        public bool ExitedByScript;
        public Action EachFrame = () => { };
        readonly int lastFrame;
        readonly Dictionary<int, Action> script = new Dictionary<int, Action>();

        public ScriptedGame(int lastFrame)
        {
            this.lastFrame = lastFrame;
            IsFixedTimeStep = false;
            // The pointer starts inside the window, off every button, so the window has the keyboard.
            At(1, () => Xdo($"mousemove {Window.ClientBounds.X + 5} {Window.ClientBounds.Y + 100}"));
        }

        public ScriptedGame At(int frame, Action action)
        {
            script[frame] = script.GetValueOrDefault(frame) + action;
            return this;
        }

        /// <summary>Presses the left button at (x, y) of the window and releases it 5 frames later.</summary>
        public ScriptedGame Click(int frame, int x, int y) =>
            At(frame, () => Xdo($"mousemove {Window.ClientBounds.X + x} {Window.ClientBounds.Y + y} mousedown 1")).At(frame + 5, () => Xdo("mouseup 1"));

        public ScriptedGame Key(int frame, string key) =>
            At(frame, () => Xdo("keydown " + key)).At(frame + 5, () => Xdo("keyup " + key));

        /// <summary>Clicks "start game" at frame 5; the game runs from frame 6 on.</summary>
        public ScriptedGame StartGame() => Click(5, 400, 337);

        public ScriptedGame Play()
        {
            Run();
            return this;
        }

        protected override void Update(GameTime gameTime)
        {
            Frame++;
            if (script.TryGetValue(Frame, out Action action)) action();
            base.Update(gameTime);
            EachFrame();
            if (Frame == lastFrame)
            {
                ExitedByScript = true;
                Exit();
            }
        }

        public T Get<T>(string name) => (T)Field(name).GetValue(this);

        public void Set(string name, object value) => Field(name).SetValue(this, value);

        static FieldInfo Field(string name) => typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);

        public static void Xdo(string arguments) => Process.Start("xdotool", arguments).WaitForExit();
    }
}
