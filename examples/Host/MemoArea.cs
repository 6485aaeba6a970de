using System;
using Lannetra.Buchhalter.Memo.ComWrapper;

namespace Host
{
    /// <summary>
    /// Calls MemoComWrapper as the native accounting program does, on the SQLite memo database in
    /// DBDIR (created with its tables when missing):
    ///   memo DBDIR note YEAR BOOKING        - the note editor of a booking
    ///   memo DBDIR files YEAR BOOKING       - the file (voucher) editor of a booking
    ///   memo DBDIR add YEAR BOOKING FILE    - attach a file without a dialog
    ///   memo DBDIR info YEAR BOOKING        - print the note and the stored files
    ///   memo DBDIR copy|move YEAR BOOKING YEAR2 BOOKING2 - copy or move a booking's memo (note and files) to another
    ///   memo DBDIR delete YEAR BOOKING      - delete a booking's memo
    ///   memo DBDIR admin                    - the administration dialog
    /// </summary>
    public static class MemoArea
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host.exe memo DBDIR note|files|add|info|delete YEAR BOOKING [FILE] | memo DBDIR copy|move YEAR BOOKING YEAR2 BOOKING2 | memo DBDIR admin");
                return 2;
            }
            using (var memo = new MemoComWrapper())
            {
                memo.SetApplicationName("Buchhalter");
                memo.SetPath(args[0], args[0]);
                if (args[1] == "admin")
                {
                    memo.Administration();
                    return 0;
                }
                if (args.Length < 4)
                    return 2;
                var id = memo.CreateIdBooking(int.Parse(args[2]), int.Parse(args[3]), 1);
                switch (args[1])
                {
                    case "note":
                        return memo.EditNote(id) ? 0 : 1;
                    case "files":
                        return memo.EditFile(id) ? 0 : 1;
                    case "add":
                        return args.Length > 4 && memo.AddFile(id, args[4]) ? 0 : 1;
                    case "info":
                        Console.WriteLine(id);
                        Console.WriteLine("Note=" + memo.GetNoteInfo(id));
                        Console.WriteLine("Files=" + memo.GetFileInfo(id));
                        return 0;
                    case "copy":
                    case "move":
                        if (args.Length < 6)
                            return 2;
                        var other = memo.CreateIdBooking(int.Parse(args[4]), int.Parse(args[5]), 1);
                        if (args[1] == "copy")
                            memo.Copy(id, other);
                        else
                            memo.Move(id, other);
                        Console.WriteLine(args[1] + " " + id + " -> " + other);
                        return 0;
                    case "delete":
                        memo.Delete(id);
                        Console.WriteLine("delete " + id);
                        return 0;
                }
            }
            return 2;
        }
    }
}
