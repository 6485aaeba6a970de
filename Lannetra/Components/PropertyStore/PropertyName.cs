/*
 * Checks property names and slash-separated paths: every segment must be one or more ASCII letters
 * or digits. One path overload also accepts a final segment written as a regular expression in
 * braces; it strips that segment from the caller's path and returns it compiled. Every check locks
 * the one shared Regex instance.
 */
using System;
using System.Text.RegularExpressions;

namespace Lannetra.Components.PropertyStore
{
    internal static class PropertyName
    {
        /// <summary>
        /// The '+' rules out empty segments, so "a//b" or a path with a leading or trailing slash
        /// fails.
        /// </summary>
        private static readonly Regex NameRegex = new Regex("^[a-zA-Z0-9]+$");

        internal static void Check(string name)
        {
            lock (NameRegex)
            {
                if (!NameRegex.IsMatch(name))
                {
                    throw new ArgumentException("invalid name!");
                }
            }
        }

        internal static void CheckPath(string path)
        {
            // A null path counts as no path and passes; only a non-null path is split and checked.
            if (path != null)
            {
                lock (NameRegex)
                {
                    var a = path.Split(new[] { '/' });

                    foreach (string p in a)
                    {
                        if (!NameRegex.IsMatch(p))
                        {
                            throw new ArgumentException("invalid path!");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On success with a braced last segment the path is rewritten: "a/b/{x.*}" leaves path
        /// "a/b" and returns a Regex for "x.*", while "{x.*}" alone leaves path null. If every
        /// segment is a plain name, or path is null, path is left as it was and null is returned.
        /// </summary>
        internal static Regex CheckPath(ref string path)
        {
            if (path != null)
            {
                lock (NameRegex)
                {
                    var a = path.Split(new[] { '/' });

                    for (int i = 0; i < a.Length; i++)
                    {
                        string p = a[i];
                        if (!NameRegex.IsMatch(p))
                        {
                            // Only the last segment may be a braced pattern; a braced segment
                            // anywhere else is an ordinary invalid segment.
                            if (i == a.Length - 1)
                            {
                                try
                                {
                                    if (p.StartsWith("{", StringComparison.Ordinal) && p.EndsWith("}", StringComparison.Ordinal))
                                    {
                                        path = a.Length > 1 ? string.Join("/", a, 0, a.Length - 1) : null;
                                        return new Regex(p.Substring(1, p.Length - 2));
                                    }
                                }
                                catch
                                {
                                    // A brace pattern the Regex constructor rejects, such as
                                    // "{(}", is reported as an invalid regexp path.
                                    throw new ArgumentException("invalid regexp path!");
                                }
                            }

                            // Reached for a bad inner segment and also for a bad last segment that
                            // is not wrapped in braces.
                            throw new ArgumentException("invalid path!");
                        }
                    }
                }
            }

            return null;
        }
    }
}
