/*
 * Bottom menu bar that switches scenes. Init finds the button container, greys the button for the
 * scene already loaded and attaches a click handler to each of the four buttons. A handler does
 * nothing when its scene is already loaded. Otherwise it plays the button sound, runs the matching
 * load command on RootContext and increments the shared tap counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuButtonView : BaseView
{
    private Transform menuButtons;

    /// <summary>
    /// The field is static, so every menu instance shares the count and it survives scene loads;
    /// nothing here resets it.
    /// </summary>
    public static int menuTapCnt = 0;

    public override void Init()
    {
        // This must be set before the two setup calls, because both look up children under it.
        menuButtons = transform.FindChild("Offset/Bottom/Background");

        InitMenuButton();
        InitButtonEvent();
    }

	/// <summary>
	/// 現在のシーンに対応するメニューボタンをグレー表示にする
	/// </summary>
	private void InitMenuButton()
    {
		switch(Application.loadedLevelName){
			//今いるところのボタンをグレー表示
		case SceneConst.SceneWorking:
			menuButtons.FindChild("Working/Image").GetComponent<Image>().color = Color.gray;
			break;
		case SceneConst.SceneIllustratedBook:
			menuButtons.FindChild("IllustratedBook/Image").GetComponent<Image>().color = Color.gray;
			break;
		case SceneConst.SceneEquipment:
			menuButtons.FindChild("Equipment/Image").GetComponent<Image>().color = Color.gray;
			break;
		case SceneConst.SceneRecord:
			menuButtons.FindChild("Record/Image").GetComponent<Image>().color = Color.gray;
			break;
		// Scenes not listed here also grey the Working button.
		default:
			menuButtons.FindChild("Working/Image").GetComponent<Image>().color = Color.gray;
			break;
		}
    }

    /// <summary>
    /// ボタンイベントの追加
    /// </summary>
    private void InitButtonEvent()
    {
        menuButtons.FindChild("Working/Image").GetComponent<Button>().onClick.AddListener(OnClickWorkingButton);
        menuButtons.FindChild("IllustratedBook/Image").GetComponent<Button>().onClick.AddListener(OnClickIllustratedBookButton);
        menuButtons.FindChild("Equipment/Image").GetComponent<Button>().onClick.AddListener(OnClickEquipmentButton);
        menuButtons.FindChild("Record/Image").GetComponent<Button>().onClick.AddListener(OnClickRecordButton);


    }

    public void OnClickWorkingButton()
    {
		// Tapping the current scene's button returns before any sound, load or count.
		if(Application.loadedLevelName == SceneConst.SceneWorking)
		{
			return;
		}

		SoundManager.Instance.PlayButtonSE();
        RootContext.Instance.workingLoadCommand.Excute();
        menuTapCnt++;
    }

    public void OnClickIllustratedBookButton()
    {
		if(Application.loadedLevelName == SceneConst.SceneIllustratedBook)
		{
			return;
		}

		SoundManager.Instance.PlayButtonSE();
        RootContext.Instance.illustratedBookLoadCommand.Excute();
        menuTapCnt++;
    }

    public void OnClickEquipmentButton()
    {
		if(Application.loadedLevelName == SceneConst.SceneEquipment)
		{
			return;
		}

		SoundManager.Instance.PlayButtonSE();
        RootContext.Instance.equipmentLoadCommand.Excute();
        menuTapCnt++;
    }

    public void OnClickRecordButton()
    {
		if(Application.loadedLevelName == SceneConst.SceneRecord)
		{
			return;
		}

		SoundManager.Instance.PlayButtonSE();
        RootContext.Instance.recordLoadCommand.Excute();
        menuTapCnt++;
    }
}
