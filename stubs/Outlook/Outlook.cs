// Stand-in for Microsoft.Office.Interop.Outlook (the Outlook object model, a host program that is
// not here): the interfaces and enumerations the mail connector calls, and no implementation.
// Nothing can create an Outlook application on this machine; the mail factory sees no Outlook
// profile in the registry and never asks for one.
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderInbox = 6
    }

    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlMailRecipientType
    {
        olOriginator = 0,
        olTo = 1,
        olCC = 2,
        olBCC = 3
    }

    public interface Application
    {
        string DefaultProfileName { get; }
        NameSpace Session { get; }
        NameSpace GetNamespace(string type);
        object CreateItem(OlItemType itemType);
        void Quit();
    }

    public interface _NameSpace
    {
        Accounts Accounts { get; }
        Folders Folders { get; }
        Recipient CurrentUser { get; }
        void Logon(object profile, object password, object showDialog, object newSession);
        void Logoff();
        MAPIFolder GetDefaultFolder(OlDefaultFolders folderType);
        object GetItemFromID(string entryIdItem, object entryIdStore);
    }

    public interface NameSpace : _NameSpace
    {
    }

    public interface Accounts : IEnumerable
    {
    }

    public interface Account
    {
        string DisplayName { get; }
        string SmtpAddress { get; }
    }

    public interface Folders : IEnumerable
    {
        int Count { get; }
    }

    public interface MAPIFolder
    {
        string Name { get; }
        string FullFolderPath { get; }
        Items Items { get; }
        Folders Folders { get; }
    }

    public interface Folder : MAPIFolder
    {
    }

    public interface Items : IEnumerable
    {
        int Count { get; }
        object this[object index] { get; }
    }

    public interface MailItem
    {
        string Subject { get; set; }
        string Body { get; set; }
        string EntryID { get; }
        System.DateTime ReceivedTime { get; }
        string SenderEmailType { get; }
        string SenderEmailAddress { get; }
        string SenderName { get; }
        AddressEntry Sender { get; }
        Recipients Recipients { get; }
        Attachments Attachments { get; }
        void Send();
        void Delete();
    }

    public interface Recipients : IEnumerable
    {
        Recipient Add(string name);
        bool ResolveAll();
    }

    public interface Recipient
    {
        string Name { get; }
        bool Resolved { get; }
        int Type { get; set; }
        AddressEntry AddressEntry { get; }
        PropertyAccessor PropertyAccessor { get; }
    }

    public interface PropertyAccessor
    {
        object GetProperty(string schemaName);
    }

    public interface AddressEntry
    {
        string Type { get; }
        ExchangeUser GetExchangeUser();
    }

    public interface ExchangeUser
    {
        string PrimarySmtpAddress { get; }
    }

    public interface Attachments : IEnumerable
    {
        Attachment Add(object source, object type, object position, object displayName);
    }

    public interface Attachment
    {
        string DisplayName { get; }
        string FileName { get; }
        int Size { get; }
        void SaveAsFile(string path);
    }
}
