/*
 * Init finds UI parts by fixed hierarchy paths and wires the close and confirm buttons.
 * EquipmentCommand's callback then fills the panel through InitEquipment or InitEquipmentTutorial.
 * The entry button opens the confirm canvas and blocks input to the content. Confirming Yes spends
 * money, records the new level, adds factory and shiire data, saves each part, and plays the
 * level's story. The tutorial path rewires Yes to mark the tutorial done.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipmentView : BaseView {
	[SerializeField] private Transform uiContentCanvas;
	[SerializeField] private Transform uiConfirmCanvas;

	[SerializeField] private Text factoryLebel;
	[SerializeField] private Text factoryTitle;
	[SerializeField] private Text factoryContents;
	[SerializeField] private Text achievementPersent;
	[SerializeField] private Button entryButton;
	[SerializeField] private Text factoryPrice;
	[SerializeField] private Image factoryImage;
	[SerializeField] private Button closeButton;

	[SerializeField] private Image confirmFactoryImage;
	[SerializeField] private Button confirmYesButton;
	[SerializeField] private Button confirmNoButton;

	FactoryModel nextFactoryInfo;

	/// <summary>
	/// If a child in the scene is renamed, FindChild returns null and the chained GetComponent
	/// throws. Init must run before either Init method that fills the panel, because both use these
	/// fields.
	/// </summary>
	override public void Init () {
		uiContentCanvas = transform.root.FindChild ("UIContentCanvas");
		uiConfirmCanvas = transform.root.FindChild ("ConfirmCanvas");

		factoryLebel = uiContentCanvas.FindChild ("Offset/Center/Info_1/FactoryLebel").GetComponent<Text> ();
		factoryTitle = uiContentCanvas.FindChild ("Offset/Center/Info_3/Title").GetComponent<Text> ();
		factoryContents = uiContentCanvas.FindChild ("Offset/Center/Info_4/FactoryContents").GetComponent<Text> ();
		achievementPersent = uiContentCanvas.FindChild ("Offset/Center/Info_5/AchievementPersent").GetComponent<Text> ();
		factoryPrice = uiContentCanvas.FindChild ("Offset/Center/Info_6/FactoryPrice").GetComponent<Text> ();
		entryButton = uiContentCanvas.FindChild ("Offset/Center/Info_7/EntryButton").GetComponent<Button> ();
		factoryImage = uiContentCanvas.FindChild ("Offset/Center/Info_2/Factory/Image").GetComponent<Image>();
		closeButton = uiContentCanvas.FindChild ("Offset/CloseButton").GetComponent<Button> ();
		closeButton.onClick.AddListener (() =>{
			OnClickCloseButton ();
		});

		confirmFactoryImage = uiConfirmCanvas.FindChild ("ConfirmOffset/Background/ContentPanel/Factory/Background/Image").GetComponent<Image>();
		confirmYesButton = uiConfirmCanvas.FindChild ("ConfirmOffset/Background/YesButton").GetComponent<Button> ();
		confirmNoButton = uiConfirmCanvas.FindChild ("ConfirmOffset/Background/NoButton").GetComponent<Button> ();
		confirmYesButton.onClick.AddListener (() =>{
			OnClickConfirmYes ();
		});
		confirmNoButton.onClick.AddListener (() =>{
			OnClickConfirmNo ();
		});
	}

	/// <summary>
	/// This is the callback for the non-tutorial path of EquipmentCommand.Excute.
	/// </summary>
	public void InitEquipment (){
		// 得られる設備情報
		nextFactoryInfo = SingletonScriptableObject<UserFactoryConst>.Instance.GetNextLevelFactoryInfo ();

		factoryLebel.text = LabelUtils.LabelFormat ("こうじょうレベル：{0}", nextFactoryInfo.factoryLevel);
		factoryTitle.text = nextFactoryInfo.factoryName;
		factoryContents.text = nextFactoryInfo.factoryContents;
		achievementPersent.text = "【じょうけん】";
		// The {0:#,0} format groups thousands, so 1500000 shows as 1,500,000; the tutorial version
		// passes the raw value.
		factoryPrice.text = LabelUtils.LabelFormat ("ずかん<color=red>{0}%</color>たっせい／<color=blue>{1}えん</color>", nextFactoryInfo.openPrecondition_2, string.Format ("{0:#,0}", nextFactoryInfo.openPrecondition_1));

		// 図鑑情報、所持金額により表示
		if (SingletonScriptableObject<UserFactoryConst>.Instance.CanNextLebelOpen () && SingletonScriptableObject<UserFactoryConst>.Instance.HaveNextLevel ()) {
			entryButton.transform.GetComponent<Image>().color = Color.white;
			// The lambda reads the nextFactoryInfo field when clicked, not the value it had when
			// the listener was added.
			entryButton.onClick.AddListener (() => {
				OnClickEntryEquipment (nextFactoryInfo.factoryLevel);
			});
			entryButton.interactable = true;
		} else {
			entryButton.transform.GetComponent<Image>().color = Color.grey;
			entryButton.interactable = false;
		}
			
		int maxLevel = SingletonScriptableObject<Mst_FactoryConst>.Instance.GetMaxFactoryLebel ();
		// At the maximum level the condition and price line is hidden.
		if (maxLevel == nextFactoryInfo.factoryLevel) {
			factoryPrice.enabled = false;
		}

		// Sprites follow Sprite/Factory/factory_N. If none exists for the level, the image keeps
		// its current sprite.
		Sprite image = Resources.Load (string.Format ("Sprite/Factory/factory_{0}", nextFactoryInfo.factoryLevel) , typeof(Sprite)) as Sprite;
		if (image != null) {
			factoryImage.sprite = image;
		}

		image = null;
		Resources.UnloadAsset (image);
	}

	/// <summary>
	/// The tutorial always shows level 1 from master data and hides the close button. It enables
	/// the entry button without the money or collection check.
	/// </summary>
	public void InitEquipmentTutorial () {
		ComponentUtils.SetActiveTransform (closeButton.transform, false);

		nextFactoryInfo = SingletonScriptableObject<Mst_FactoryConst>.Instance.GetFactoryModelByLebel (1);

		factoryLebel.text = LabelUtils.LabelFormat ("こうじょうレベル：{0}", nextFactoryInfo.factoryLevel);
		factoryTitle.text = nextFactoryInfo.factoryName;
		factoryContents.text = nextFactoryInfo.factoryContents;
		achievementPersent.text = "【じょうけん】";
		factoryPrice.text = LabelUtils.LabelFormat ("ずかん<color=red>{0}%</color>たっせい／<color=blue>{1}えん</color>", nextFactoryInfo.openPrecondition_2, nextFactoryInfo.openPrecondition_1);

		entryButton.transform.GetComponent<Image>().color = Color.white;
		entryButton.onClick.AddListener (() => {
			OnClickEntryEquipment (nextFactoryInfo.factoryLevel);
		});
		entryButton.interactable = true;

		// 確認のボタンを外す
		confirmYesButton.onClick.RemoveAllListeners();
		confirmNoButton.onClick.RemoveAllListeners();

		confirmYesButton.onClick.AddListener (() =>{
			OnClickConfirmYesToTutirial ();
		});
		confirmNoButton.interactable = false;
		confirmNoButton.transform.GetComponent<Image>().color = Color.gray;

		Sprite image = Resources.Load (string.Format ("Sprite/Factory/factory_{0}", nextFactoryInfo.factoryLevel) , typeof(Sprite)) as Sprite;
		if (image != null) {
			factoryImage.sprite = image;
		}

		image = null;
		Resources.UnloadAsset (image);
	}
		
	// チュートリアルの設備の解放→ストーリーシーンへ移動
	public void OnClickConfirmYesToTutirial () {
		SoundManager.Instance.PlayButtonSE ();

		OtherService otherService = new OtherService ();

		// チュートリアルの完了
		SingletonScriptableObject<UserOtherConst>.Instance.SetTutorialCompletion (true);
		otherService.UpdateUserOtherInfo ();

		// 設備のストーリールを演出
		EquipmentContext.Instance.equipmentCommand.PlayGetNewEquipmentStory (nextFactoryInfo.factoryLevel);
	}

	// 設備の解放
	public void OnClickEntryEquipment (int _level) {
		SoundManager.Instance.PlayButtonSE ();

		// Turning off raycasts on the content canvas leaves only the confirm canvas taking input;
		// OnClickConfirmNo restores them.
		ComponentUtils.SetActiveGraphicRaycaster (uiContentCanvas, false);

		Sprite image = Resources.Load (string.Format ("Sprite/Factory/factory_{0}", nextFactoryInfo.factoryLevel) , typeof(Sprite)) as Sprite;
		confirmFactoryImage.sprite = image;

		image = null;
		Resources.UnloadAsset (image);

		ComponentUtils.SetActiveTransform (uiConfirmCanvas, true);
	}

	/// <summary>
	/// Example: with totalMoney 5000, price 3000 and factory level 2, the record becomes money
	/// 2000, opened level 2 and next level 3. Each change is written with its WorkingService setter
	/// before the later steps read openedEquipmentLevel.
	/// </summary>
	public void OnClickConfirmYes () {
		SoundManager.Instance.PlayButtonSE ();

		WorkingService workingService = new WorkingService ();

		// ユーザー状況情報の更新
		SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.totalMoney -= nextFactoryInfo.openPrecondition_1;
		SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.openedEquipmentLevel = nextFactoryInfo.factoryLevel;
		SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.nextOpenEquipmentLevel = nextFactoryInfo.factoryLevel+1;
		workingService.SetRecordInfo ();

		// 獲得設備の追加
		SingletonScriptableObject<UserFactoryConst>.Instance.AddMyFactoryByLebel (SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.openedEquipmentLevel);
		workingService.SetMyFactoryInfo ();

		// 色仕入れユーザ情報の更新
		SingletonScriptableObject<UserShiireInfoConst>.Instance.AddShiireInfoByLevel (SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.openedEquipmentLevel);
		workingService.SetMyShiireListInfo ();

		// 設備のストーリールを演出
		EquipmentContext.Instance.equipmentCommand.PlayGetNewEquipmentStory (SingletonScriptableObject<UserWorkingStateConst>.Instance.recordModel.openedEquipmentLevel);
	}

	/// <summary>
	/// Reverses OnClickEntryEquipment by hiding the confirm canvas and giving input back to the
	/// content canvas.
	/// </summary>
	public void OnClickConfirmNo () {
		ComponentUtils.SetActiveTransform (uiConfirmCanvas, false);
		ComponentUtils.SetActiveGraphicRaycaster (uiContentCanvas, true);

		SoundManager.Instance.PlaySE (SoundDefaultConst.SE_No);
	}

	public void OnClickCloseButton () {
		EquipmentContext.Instance.equipmentCommand.GotoWorkingScene ();

		SoundManager.Instance.PlaySE (SoundDefaultConst.SE_No);
	}

	/// <summary>
	/// Only a resume (pauseStatus false) restarts the text popup ad; pausing does nothing here.
	/// </summary>
	protected override void OnApplicationPause (bool pauseStatus)
	{
		if (!pauseStatus) {
			// 広告 Unpause
			AdvertisingImobileView.ShowTextPopupStart ();
		}
	}

}
