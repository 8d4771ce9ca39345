/*
 * Checks how OtherService saves and loads the user info and the other settings. The server's
 * encryption is reproduced so that a response can be fed to UpdateUserInfo, and a second
 * Game.Start shows what was saved. Loads with no save file answer false and keep the existing
 * models, and a record message copy is a separate, equal object.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

public class OtherServiceTests : GameTest {
	// the server's side: the device code AES-encrypted with the key and IV the game holds
	static string Encrypt (string text) {
		// Aes.Create defaults to CBC mode with PKCS7 padding, so this encryption must match what
		// the game decrypts. The cipher text is sent as Base64.
		using (Aes aes = Aes.Create ()) {
			aes.Key = Encoding.UTF8.GetBytes ("device-code-aes256-key-000000001");
			aes.IV = Encoding.UTF8.GetBytes ("device-code-iv01");
			byte[] plain = Encoding.UTF8.GetBytes (text);
			return Convert.ToBase64String (aes.CreateEncryptor ().TransformFinalBlock (plain, 0, plain.Length));
		}
	}

	[Fact]
	public void UserInfoIsSavedDecryptedAndLoadedAtStart () {
		Game.Start ();
		new OtherService ().UpdateUserInfo ("{\"user_id\":7,\"device_code\":\"" + Encrypt ("DEVICE-1234") + "\"}");
		// Only the decrypted device code is saved; user_id does not reach the file.
		Assert.Equal ("{\"device_code\":\"DEVICE-1234\"}", Game.Saved ("UserInfo.json"));

		Game.Start ();
		Assert.Equal ("DEVICE-1234", SingletonScriptableObject<UserInfoConst>.Instance.UserInfo.device_code);
	}

	[Fact]
	public void WithNothingSavedTheLoadsAnswerFalseAndKeepWhatIsThere () {
		Game.Start ();
		UserInfoConst.UserInfoModel userInfo = SingletonScriptableObject<UserInfoConst>.Instance.UserInfo;
		UserOtherConst.OtherConfigModel otherInfo = SingletonScriptableObject<UserOtherConst>.Instance.UserOtherInfo;
		// With no save file, each load answers false and leaves the model instances as they were.
		Assert.False (new OtherService ().LoadUserInfo ());
		Assert.False (new OtherService ().LoadUserOtherInfo ());
		Assert.Same (userInfo, SingletonScriptableObject<UserInfoConst>.Instance.UserInfo);
		Assert.Same (otherInfo, SingletonScriptableObject<UserOtherConst>.Instance.UserOtherInfo);
	}

	[Fact]
	public void OtherInfoComesBackAfterARestart () {
		Game.Start ();
		SingletonScriptableObject<UserOtherConst>.Instance.SetTutorialCompletion (true);
		SingletonScriptableObject<UserOtherConst>.Instance.SetNowStoryID ("story3");
		new OtherService ().UpdateUserOtherInfo ();

		Game.Start ();
		// The completion set with SetTutorialCompletion(true) is read back at index 1.
		Assert.True (SingletonScriptableObject<UserOtherConst>.Instance.GetTutorialCompletion (1));
		Assert.Equal ("story3", SingletonScriptableObject<UserOtherConst>.Instance.UserOtherInfo.nowStoryID);
	}

	[Fact]
	public void CopiesAreEqualAndSeparate () {
		RecordMessageModel message = new RecordMessageModel { factoryId = 2, factoryLevel = 3, recordTitle = "t", recordContents = "c" };
		// Copy is given the source object and must answer a new object with identical JSON.
		RecordMessageModel copy = message.Copy (message);
		Assert.NotSame (message, copy);
		Assert.Equal (LitJson.JsonMapper.ToJson (message), LitJson.JsonMapper.ToJson (copy));
	}
}
