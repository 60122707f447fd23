namespace TorriRoWindows { }
