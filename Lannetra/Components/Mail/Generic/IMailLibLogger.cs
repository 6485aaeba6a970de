/*
 * Single-method sink for mail-library log messages, each tagged with a level string.
 */
namespace Lannetra.Components.Mail.Generic
{
    public interface IMailLibLogger
    {
        void Log(string level, string message);
    }
}
