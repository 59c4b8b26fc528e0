using System.Text;
using Xunit;

namespace Tests
{
	/// <summary>The saved connections keep their passwords encrypted (ConnectionInfos through TripleDES).</summary>
	public class SavedPasswordTests
	{
		[Fact]
		public void EncryptedPasswordReadsBackAndHidesTheText()
		{
			var des = new BelraBex.TripleDES(Encoding.ASCII.GetBytes("0123456789abcdef01234567"), Encoding.ASCII.GetBytes("abcdefgh"));
			string stored = des.Encrypt("s3cret!");
			Assert.DoesNotContain("s3cret", stored);
			Assert.Equal("s3cret!", des.Decrypt(stored));
		}
	}
}
