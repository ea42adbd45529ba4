// Stand-in for the Bugly crash reporting SDK's BuglyAgent. Nothing is sent anywhere: what the
// program reports is kept in Reports (and the last scene id in Scene), for tests to read.
using System;
using System.Collections.Generic;

public static class BuglyAgent
{
    public class Report
    {
        public string name;
        public string reason;
        public string stackTrace;
        public Exception exception;
        public string message;
    }

    public static readonly List<Report> Reports = new List<Report>();

    public static int Scene { get; private set; }

    public static void ReportException(string name, string reason, string stackTrace)
    {
        lock (Reports)
        {
            Reports.Add(new Report { name = name, reason = reason, stackTrace = stackTrace });
        }
    }

    public static void ReportException(Exception e, string message)
    {
        lock (Reports)
        {
            Reports.Add(new Report { name = e.GetType().Name, reason = e.Message, exception = e, message = message });
        }
    }

    public static void SetScene(int sceneId)
    {
        Scene = sceneId;
    }
}
