/*
 * Saves and restores user data as JSON in local storage. UpdateUserInfo takes the user JSON,
 * decrypts its device_code and stores the result, so the saved record holds the decrypted value.
 * LoadUserInfo reads that record back into the UserInfoConst singleton. The other-info pair does
 * the same for UserOtherConst with no decryption.
 */
using UnityEngine;
using LitJson;
using EasyAssetStreaming;

public class OtherService
{
    /// <summary>
    /// ユーザ情報更新
    /// </summary>
    /// <param name="loadJson"></param>
    public void UpdateUserInfo(string loadJson)
    {
        // The incoming JSON has to match UserInfoModel's fields for LitJson to fill them.
        UserInfoConst.UserInfoModel UserInfoModels = JsonMapper.ToObject<UserInfoConst.UserInfoModel>(loadJson);

        //デバイスコード復号化
        CryptographyUtils _cryptographyUtils = new CryptographyUtils();

        // The decrypted code overwrites the encrypted one on the same object before it is
        // serialised.
        UserInfoModels.device_code = _cryptographyUtils.Decrypt(UserInfoModels.device_code);

        //復号化した情報をクラスに入れてからJSONに変換
        string json = JsonMapper.ToJson(UserInfoModels);

        //ローカル保存
		EasySaveUtils.SaveData(json,"UserInfo?tag=json");
    }

    /// <summary>
    /// ローカルからユーザー情報を読み出す
    /// 0.1.71対応
    /// </summary>
    public bool LoadUserInfo()
    {
		// This key must match the one UpdateUserInfo writes.
		string userjsondata = EasySaveUtils.LoadData("UserInfo?tag=json");

        //中身が無いなら何もしない
        if (string.IsNullOrEmpty(userjsondata))
        {
            return false;
        }
        //Jsonデータをオブジェクトに変換
        UserInfoConst.UserInfoModel UserInfoModels = JsonMapper.ToObject<UserInfoConst.UserInfoModel>(userjsondata);

        // A parse that yields null leaves the singleton's current value untouched.
        if(UserInfoModels == null){
            return false;
        }
         
        //変換したデータを代入
        SingletonScriptableObject<UserInfoConst>.Instance.UserInfo = UserInfoModels;

        return true;
    }

    /// <summary>
    /// SingletonScriptableObject&lt;UserOtherConst&gt;.Instance.UserOtherInfo
    /// ローカル保存
    /// 0.1.71対応
    /// </summary>
    public void UpdateUserOtherInfo()
    {
        // The singleton's current object is what gets saved.
        UserOtherConst.OtherConfigModel UserOtherModels = SingletonScriptableObject<UserOtherConst>.Instance.UserOtherInfo;

        //オブジェクトをJSONに変換
        string json = JsonMapper.ToJson(UserOtherModels);
		// LoadUserOtherInfo reads back from this same key.
		EasySaveUtils.SaveData(json,"UserOtherInfo?tag=json");
    }

    /// <summary>
    /// ローカルからユーザーOther情報を読み出す
    /// 0.1.71対応
    /// </summary>
    public bool LoadUserOtherInfo()
    {
		// Empty or missing data returns false, and the singleton keeps whatever it held.
		string userjsondata = EasySaveUtils.LoadData("UserOtherInfo?tag=json");

        //中身が無いなら何もしない
        if (string.IsNullOrEmpty(userjsondata))
        {
            return false;
        }

        //Jsonデータをオブジェクトに変換
        UserOtherConst.OtherConfigModel UserOtherModels = JsonMapper.ToObject<UserOtherConst.OtherConfigModel>(userjsondata);

        // Only a non-null parse replaces the singleton's object.
        if(UserOtherModels == null){
            return false;
        }
        
        //変換したデータを代入
        SingletonScriptableObject<UserOtherConst>.Instance.UserOtherInfo = UserOtherModels;
        
        return true;
    }
}
