/*
 * Rejects every app state request: the constructor keeps a message, and both load and update throw
 * NotImplementedException carrying it, so the listener passed in is never called.
 */
namespace GooglePlayGames.Native
{
    using System;
    using GooglePlayGames;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.OurUtils;

    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            // Both throwing methods reuse this one message.
            mMessage = Misc.CheckNotNull(message);
        }

        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }
    }
}
