/*
 * Cycles through a list of loading messages. Each public constructor fills the list and sets the
 * index to zero, which publishes the first entry. A five-second System.Timers.Timer then advances
 * the index on each tick and wraps back to the start. Setting Message raises a change notification
 * and calls ReStart on the timer. The tick handler stops the timer first, so ReStart is reached
 * again only when the text actually changes.
 */
using System;
using System.Linq;
using System.Timers;
using System.Windows;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class LoadingIndicatorViewModel : BaseViewModel, IDisposable
    {
        /// <summary>
        /// Built once in the static constructor from four language lookups, each followed by the
        /// localized ellipsis, and shared by every instance created without a custom message.
        /// </summary>
        private static readonly string[] DefaultMessages;

        private string? _message;
        private int _messageIndex = -1;
        private readonly string[] _messages;

        private Timer _timer;

        static LoadingIndicatorViewModel()
        {
            string ellipsis = LangManager.FindLanguage("Language.SingleLine.Ellipsis");
            DefaultMessages = new[]
            {
                LangManager.FindLanguage("Language.SingleLine.Loading") + ellipsis,
                LangManager.FindLanguage("Language.SingleLine.Querying_database") + ellipsis,
                LangManager.FindLanguage("Language.SingleLine.Fetching_data") + ellipsis,
                LangManager.FindLanguage("Language.SingleLine.Getting_record_information") + ellipsis
            };
        }

        /// <summary>
        /// Default constructor with default messages.
        /// If <paramref name="langMessage"/> is set, it will replace the first message in the list.
        /// </summary>
        public LoadingIndicatorViewModel(string? langMessage = null) : this()
        {
            if (langMessage == null)
            {
                _messages = DefaultMessages;
            }
            else
            {
                string ellipsis = LangManager.FindLanguage("Language.SingleLine.Ellipsis");
                // Copied so that replacing the first entry leaves the shared default array
                // untouched.
                _messages = DefaultMessages.ToArray();
                _messages[0] = GetLanguageString(langMessage) + ellipsis;
            }

            MessageIndex = 0;
        }

        public LoadingIndicatorViewModel(string[] langMessages) : this()
        {
            // A null or empty list throws ArgumentNullException, which also keeps the modulo in
            // the tick handler from dividing by zero.
            if (langMessages == null || langMessages.Length == 0)
            {
                throw new ArgumentNullException(nameof(langMessages));
            }

            string ellipsis = LangManager.FindLanguage("Language.SingleLine.Ellipsis");
            _messages = langMessages.Select(message => GetLanguageString(message) + ellipsis).ToArray();

            MessageIndex = 0;
        }

        private string GetLanguageString(string langMessage)
        {
            // Only strings starting with "Language." are treated as keys and looked up; any other
            // text is shown as given.
            if (!langMessage.StartsWith("Language."))
                return langMessage;

            return LangManager.FindLanguage(langMessage);
        }

        private LoadingIndicatorViewModel() : base()
        {
            _timer = new Timer(5000);
            _timer.Elapsed += OnTimerElapsed;
            _timer.Start();
        }

        ~LoadingIndicatorViewModel()
        {
            Dispose();
        }

        #region Properties

        public string? Message
        {
            get => _message;
            set
            {
                // An equal string returns before ReStart; with a one-entry list, index 0 becomes
                // (0 + 1) % 1 = 0, the text is unchanged, and the timer stays stopped.
                if (_message == value)
                {
                    return;
                }

                _message = value;
                OnPropertyChanged();

                _timer.ReStart();
            }
        }

        private int MessageIndex
        {
            get => _messageIndex;
            set
            {
                _messageIndex = value;
                Message = _messages[_messageIndex];
            }
        }
        #endregion

        #region Methods

        private void OnTimerElapsed(object? sender, ElapsedEventArgs? e)
        {
            _timer.Stop();
            // Raised on a thread-pool thread unless a synchronizing object is set; with four
            // messages, index 3 becomes (3 + 1) % 4 = 0.
            MessageIndex = (MessageIndex + 1) % _messages.Length;
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            _timer?.Dispose();
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
