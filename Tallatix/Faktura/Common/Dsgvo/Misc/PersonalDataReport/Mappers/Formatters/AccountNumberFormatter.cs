/*
 * Splits a string into four-character chunks separated by single spaces. FormatValue delegates to
 * SplitNumber, which takes the chunk count from GetChunksCount and each chunk's length from
 * GetChunkSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Formatters
{
    /// <summary>
    /// Formats account number into 4 digit chunks.
    /// </summary>
    internal class AccountNumberFormatter : IReportValueFormatter
    {
        private const int MaxChunkSize = 4;

        /// <inheritdoc />
        public string FormatValue(string value)
        {
            // Example: "1234567890" gives three chunks, "1234", "5678" and "90", joined as "1234
            // 5678 90". Null or empty input yields an empty string.
            var numberChunks = SplitNumber(value, MaxChunkSize);
            return string.Join(" ", numberChunks).Trim();
        }

        #region Methods

        private IEnumerable<string> SplitNumber(string value, int maxChunkSize)
        {
            if (string.IsNullOrEmpty(value))
            {
                return Enumerable.Empty<string>();
            }

            var chunksCount = GetChunksCount(value, maxChunkSize);

            return Enumerable.Range(0, chunksCount)
                .Select(i => value.Substring(i * maxChunkSize, GetChunkSize(value, i, maxChunkSize)));
        }

        private int GetChunksCount(string value, int maxChunkSize)
        {
            var count = value.Length / maxChunkSize;

            // Rounds up, so a partial last chunk counts as one more chunk.
            if (value.Length % maxChunkSize > 0)
            {
                count++;
            }

            return count;
        }

        private int GetChunkSize(string value, int chunkIndex, int maxChunkSize)
        {
            // Only the last chunk can be shorter; for length 10, index 2 gives min(4, 10 - 8) = 2.
            return Math.Min(maxChunkSize, value.Length - (chunkIndex * maxChunkSize));
        }

        #endregion
    }
}
