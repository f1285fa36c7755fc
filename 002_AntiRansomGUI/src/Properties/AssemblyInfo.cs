// Reads log4net's settings from App.config when the first logger is made, before Main logs.
[assembly: log4net.Config.XmlConfigurator(Watch = false)]
