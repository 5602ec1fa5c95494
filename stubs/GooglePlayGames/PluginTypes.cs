// Stand-in for the game-services plugin's types that its files in src/ use.
using System;

namespace GooglePlayGames.OurUtils
{
    public static class Misc
    {
        public static T CheckNotNull<T>(T value)
        {
            if (value == null) throw new ArgumentNullException();
            return value;
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Empty here. The real listener declares the state callbacks.
    /// </summary>
    public interface OnStateLoadedListener { }

    public interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);
        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
}
