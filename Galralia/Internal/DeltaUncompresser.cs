/*
 * Rebuilds a file from a control stream against a reference stream. The control stream opens with
 * two Int64 values, the reference id and the output length, followed by Int16 runs. A negative run
 * copies that many bytes from the reference; a positive run copies literal bytes from control and
 * skips the reference forward by the same amount. Once the reference length is used up, the rest
 * is read straight from control.
 */
using System.IO;
using System.IO.Compression;
using System.Diagnostics;

namespace Galralia.Internal
{
	class DeltaUncompresser : PStream
	{
		BinaryReader _c;
		PStream _r;

		public long RefId;
		public long UncompressedLength;

		long _uncompCnt;
		long _refCnt;
		bool _skip = false;
		int _count = 0;

		public DeltaUncompresser(Stream control, PStream reference, long refLen)
		{
			Name = "DeltaUncompresser";
			_c = new BinaryReader(control);
			_r = reference;
			_refCnt = refLen;

			RefId = _c.ReadInt64();
			UncompressedLength = _c.ReadInt64();

			_uncompCnt = UncompressedLength;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (count > _uncompCnt)
				count = (int)_uncompCnt;

			if (count > 0)
			{
				Debug.Assert(_refCnt >= 0);
				if (_refCnt <= 0)
					count = _c.Read(buffer, offset, count);
				else
				{
					if (_count == 0)
					{
						_count = _c.ReadInt16();
						Debug.Assert(_count != 0);
						_skip = _count < 0;
						if (_count < 0)
							_count = -_count;
					}

					// Reads stop at the end of the current run, so one call may return less than
					// asked.
					if (count > _count)
						count = _count;

					if (_skip)
						count = _r.Read(buffer, offset, count);
					else
					{
						count = _c.Read(buffer, offset, count);
						_r.SkipFwd(count);
					}
					_refCnt -= count;
					_count -= count;
				}

				_uncompCnt -= count;
			}

			return count;
		}

		public override void Close()
		{
			if (_c != null)
			{
				_c.Close();
				_c = null;
			}
		}

		public override void Flush()
		{
		}

		public override bool CanWrite
		{
			get
			{
				return false;
			}
		}

		public override long Length
		{
			get
			{
				return UncompressedLength;
			}
		}
	}
}
