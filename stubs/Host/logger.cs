// Stand-in for the host's application log (logger): errors go to standard error.
using System;

namespace logger
{
    public enum UEG_Errors
    {
        ObjetIncontu
    }

    public class UEG_Exception : Exception
    {
        public UEG_Exception(UEG_Errors Error, string Where, string Detail)
            : base(Error + " in " + Where + ": " + Detail)
        {
        }
    }

    public class ULog
    {
        public static readonly ULog AppLog = new ULog();

        public void Error(UEG_Exception Exception)
        {
            Console.Error.WriteLine(Exception.Message);
        }
    }
}
