// Stand-in for Cytanex4.Common.Logging of the maker's framework (logger, factory, levels), logging through log4net.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Cytanex4.Common.Utilities;

namespace Cytanex4.Common.Logging
{
    /// <summary>
    /// Log levels. Names written differently by the callers are aliases of one value.
    /// </summary>
    public enum Level
    {
        /// <summary>Logged whatever threshold is set below Error.</summary>
        ALL = 0,
        DiagnosticVerbose = 1,
        Debug = 2,
        DEBUG = Debug,
        Info = 3,
        Information = Info,
        InformationImportant = 4,
        Warn = 5,
        WARN = Warn,
        Warning = Warn,
        WARNING = Warn,
        Error = 6,
        ERROR = Error,
    }

    public interface ILogger
    {
        /// <summary>
        /// Logs a message; the arguments fill the message's {n} placeholders, an Exception among them
        /// is logged with its stack trace.
        /// </summary>
        void Log(Level pLevel, string pMeldung, params object[] pArgumente);
    }

    /// <summary>Marks a class whose calls are logged (the aspect weaving of the original is not rebuilt).</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
    public sealed class ClassLoggingAspect : Attribute
    {
    }

    public static class LogFactory
    {
        private const string KonfigurationsDatei = "Logging.config";
        private static readonly object mSperre = new object();
        private static bool mKonfiguriert;

        /// <summary>
        /// Logger named after the type. On first use, log4net is configured from "Logging.config" in
        /// the application folder if that file exists.
        /// </summary>
        public static ILogger Neu(Type pTyp)
        {
            lock (mSperre)
            {
                if (!mKonfiguriert)
                {
                    mKonfiguriert = true;
                    string lDatei = Path.Combine(AssemblyHilfsKlasse.AnwendungsVerzeichnis, KonfigurationsDatei);
                    if (File.Exists(lDatei))
                        log4net.Config.XmlConfigurator.ConfigureAndWatch(log4net.LogManager.GetRepository(typeof(LogFactory).Assembly), new FileInfo(lDatei));
                }
            }
            return new Log4NetLogger(log4net.LogManager.GetLogger(typeof(LogFactory).Assembly, pTyp));
        }

        private sealed class Log4NetLogger : ILogger
        {
            private readonly log4net.ILog mLog;

            public Log4NetLogger(log4net.ILog pLog)
            {
                mLog = pLog;
            }

            public void Log(Level pLevel, string pMeldung, params object[] pArgumente)
            {
                log4net.Core.Level lLevel = Umsetzen(pLevel);
                if (!mLog.Logger.IsEnabledFor(lLevel))
                    return;

                string lText = pMeldung;
                if (pArgumente != null && pArgumente.Length > 0)
                {
                    try { lText = string.Format(pMeldung ?? string.Empty, pArgumente); }
                    catch (FormatException) { lText = pMeldung; }
                }
                Exception lException = pArgumente?.OfType<Exception>().FirstOrDefault();
                mLog.Logger.Log(typeof(Log4NetLogger), lLevel, lText, lException);
            }

            private static log4net.Core.Level Umsetzen(Level pLevel)
            {
                switch (pLevel)
                {
                    case Level.DiagnosticVerbose: return log4net.Core.Level.Verbose;
                    case Level.Debug: return log4net.Core.Level.Debug;
                    case Level.Info: return log4net.Core.Level.Info;
                    case Level.InformationImportant: return log4net.Core.Level.Notice;
                    case Level.Warn: return log4net.Core.Level.Warn;
                    case Level.Error: return log4net.Core.Level.Error;
                    default: return log4net.Core.Level.Info;
                }
            }
        }
    }
}
