/*
 * Stores protocol entries as lines of a text file: Add appends one line per entry from
 * ProtocolEntry.ToString, and LoadAllEntries lazily reads the file back, parsing each line with
 * the ProtocolEntry string constructor.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace Lannetra.Components.Protocol.Persistance
{
    public class CvsProtocolPersister : IProtocollPersister
    {
        private string _cvsFilename;

        public CvsProtocolPersister(string filename)
        {
            _cvsFilename = filename;
        }

        public void Add(ProtocolEntry newEntry)
        {
            File.AppendAllText(_cvsFilename, newEntry.ToString() + "\r\n");
        }

        public IEnumerable<ProtocolEntry> LoadAllEntries()
        {
            // The file is opened only once enumeration starts. OpenOrCreate makes a missing file
            // yield no entries instead of throwing, and ReadWrite sharing lets other writers keep
            // the file open.
            using (var fs = new StreamReader(new FileStream(_cvsFilename, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                string line;
                while ((line = fs.ReadLine()) != null)
                {
                    yield return new ProtocolEntry(line);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
