/*
 * Holds the login state shared by sessions (account, folder, salt, user name), plus a small
 * credential record. That record is saved as three length-prefixed byte arrays and can start a
 * new, non-resetting session from them. Write and the BinaryReader constructor use the same order:
 * user name, token, then passphrase Guid.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Galralia.Tallatix;


namespace Galralia.Internal
{
	class Client
	{
		/// <summary>
		/// Sent to Login, which can reject it as UnsupportedClientVersion.
		/// </summary>
		public const int ClientVersion = 3001;

		protected Guid _folderId;
		protected Guid _hashSalt;
		protected string _userName;

		protected AuthInfo _authInfo;

		public static bool IsAccountCreated(
			TallatixAccountToken tallatixAccountToken)
		{
			return TallatixSvc.IsAccountCreated(tallatixAccountToken);
		}

		public static void UpdateAccountStatus(
			TallatixAccountToken tallatixAccountToken)
		{
			TallatixSvc.UpdateAccountStatus(tallatixAccountToken);
		}

		public Guid AccountId = Guid.Empty;
	}

	class AuthInfo
	{
		byte[] _a; // username
		byte[] _b; // token
		byte[] _c; // Pw

		/// <summary>
		/// The Guid passed in is the hashed passphrase, not the text typed by the user.
		/// </summary>
		public AuthInfo(string username, string token, Guid pw)
		{
			_a = Encoding.UTF8.GetBytes(username);
			_b = Encoding.UTF8.GetBytes(token);
			_c = pw.ToByteArray();
		}

		/// <summary>
		/// Each field is read as an Int32 length followed by that many bytes; a short stream yields
		/// shorter arrays, because ReadBytes returns fewer bytes at the end of the stream.
		/// </summary>
		public AuthInfo(BinaryReader br)
		{
			int n = br.ReadInt32();
			_a = br.ReadBytes(n);
			n = br.ReadInt32();
			_b = br.ReadBytes(n);
			n = br.ReadInt32();
			_c = br.ReadBytes(n);
		}

		public Api StartSession()
		{
			// Always opens the session with resetAccount false, so restoring credentials never
			// resets the account.
			return new Api(new Guid(_c), new TallatixAccountToken(
				Encoding.UTF8.GetString(_b)), false);
		}

		public Guid Uh()
		{
			// Returns the MD5 Guid of the UTF-8 user name bytes.
			return CryptoBase.Md5(_a);
		}

		public void Write(BinaryWriter bw)
		{
			bw.Write(_a.Length);
			bw.Write(_a);
			bw.Write(_b.Length);
			bw.Write(_b);
			bw.Write(_c.Length);
			bw.Write(_c);
		}
	}
}
