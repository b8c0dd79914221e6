/*
 * Counts attempts for a retry loop: Try uses up an attempt, CanTry checks without counting, Done
 * stops all further attempts, and Reset or SetOneTry start the count again.
 */
namespace Utilities
{
    public class WebServiceCaller
    {
        private bool _Done;
        private readonly int _OriginalMaxTries = TRIES;
        /// <summary>
        /// Starts at 1, so with the default five tries a new instance's Try returns true four
        /// times, while after Reset the count starts at 0 and Try returns true five times.
        /// </summary>
        private int _TriesDone = 1;
        private int _maxTries = TRIES;

        private const int TRIES = 5;

        public WebServiceCaller()
        {
        }

        public WebServiceCaller(int numMaxTries)
        {
            _maxTries = numMaxTries;
            _OriginalMaxTries = numMaxTries;
        }

        public bool Try()
        {
            if (_Done)
            {
                return false;
            }
            _TriesDone++;
            return _TriesDone <= _maxTries;
        }
        public bool CanTry()
        {
            if (_Done)
            {
                return false;
            }
            // Compares before incrementing, so true here means the next Try will also return true.
            return _TriesDone < _maxTries;
        }
        public void Reset()
        {
            _Done = false;
            _TriesDone = 0;
            _maxTries = _OriginalMaxTries;
        }
        public void SetOneTry()
        {
            _Done = false;
            _TriesDone = 0;
            // After this, exactly one Try returns true.
            _maxTries = 1;
        }
        public void Done()
        {
            _Done = true;
        }
    }
}
