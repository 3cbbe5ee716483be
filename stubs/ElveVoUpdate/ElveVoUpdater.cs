// Stand-in for the maker's ElveVoUpdate (online updater): the update server cannot be reached from here, so it says so and changes nothing.
using System;
using System.Drawing;
using System.Windows.Forms;
using ElveVoLib;

namespace ElveVoUpdate
{
    public interface IElveVoUpdater
    {
        Icon ApplicationIcon { get; }
        string ApplicationId { get; }
        string ApplicationName { get; }
        Version ApplicationVersion { get; }
        Form Context { get; }
        Uri UpdateXmlLocation { get; }
    }

    public class ElveVoUpdater
    {
        private readonly IElveVoUpdater _app;

        public ElveVoUpdater(IElveVoUpdater app) { _app = app ?? throw new ArgumentNullException(nameof(app)); }

        public void DoUpdate()
        {
            new ElveVoMessages().ShowWarningMessage(
                $"The update server ({_app.UpdateXmlLocation?.Host}) cannot be reached from this computer.\r\n" +
                $"{_app.ApplicationName} {_app.ApplicationVersion} was not changed.");
        }
    }
}
