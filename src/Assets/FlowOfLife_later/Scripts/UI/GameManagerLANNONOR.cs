/*
 * Runs the ball-skin picker and the end-of-level flow for one scene. It gathers the ball objects
 * under one or two parent objects, paints them with materials chosen through toggles, and shows
 * the win or lose panel. Coins, the saved selection index and the per-skin BallN unlock flags are
 * all read and written on the SDKManager found in the scene, so one must exist before Start runs.
 * Toggle clicks, coin purchases, video callbacks and the free random ball all end in selectBall or
 * unLock. Those methods rely on toggleGroup, imgGroup and materialArr sharing one index per skin,
 * with index 0 meaning a random material for each ball.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// A scene component whose public methods are meant to be called from UI buttons and toggles. Start
/// must run before any of them, because ballArr and the lock state are only built there.
/// </summary>
public class GameManagerLANNONOR : MonoBehaviour
{
    /// <summary>
    /// init gathers this object's direct children once, in hierarchy order, as the balls to
    /// recolor; children added afterwards are never painted.
    /// </summary>
    public GameObject ballParent;//小球
    /// <summary>
    /// Optional second set of balls. When left null, isEmptyBall stays false and ballEmptyArr stays
    /// null, so selectBallByEmpty does nothing.
    /// </summary>
    public GameObject ballEmptyParent = null;//小球

    private List<GameObject> ballArr = new List<GameObject>();
    /// <summary>
    /// Created only when ballEmptyParent is set; code elsewhere reads it only behind the
    /// isEmptyBall check.
    /// </summary>
    private List<GameObject> ballEmptyArr;
    private bool isEmptyBall;

    /// <summary>
    /// Skin icons indexed like toggleGroup; unLock and initToggle copy imgGroup[i] onto toggle i,
    /// and randomBallIndex is drawn from this array's length.
    /// </summary>
    public Sprite[] imgGroup;
    /// <summary>
    /// Index 0 is the random-material toggle, and 1 to 26 each map to SDKManager flags Ball1 to
    /// Ball26 in initToggle and unLock, so the array needs at least 27 entries.
    /// </summary>
    public Toggle[] toggleGroup;

    /// <summary>
    /// One material per skin, indexed by toggle index; selectBall(int), selectBallByEmpty and
    /// selectBall() all read it with that index.
    /// </summary>
    public Material[] materialArr;
    /// <summary>
    /// Pool from which initBallSelect draws an independent random material for each ball when
    /// selection 0 is active.
    /// </summary>
    public Material[] materialsBall;//小球材质

    /// <summary>
    /// Count of locked toggles: raised in initToggle for each locked entry, lowered in unLock, and
    /// used by videoClickCallBack as the upper bound of its random pick.
    /// </summary>
    public int lockCount;
    public Sprite unLockImg;

    //下面两个弹框
    public GameObject winPanel;
    /// <summary>
    /// Shown by winFun and loseFun; nothing in this class hides them again.
    /// </summary>
    public GameObject losePanel;

    /// <summary>
    /// Rewritten from SDKManager.playerCoins after every coin change made here, so it stays in step
    /// with the stored total.
    /// </summary>
    public Text coinsText;//小球选择界面的金币

    /// <summary>
    /// Only hidden here, by returnBtn.
    /// </summary>
    public GameObject ballPanel;

    /// <summary>
    /// Activated by coinsBuy when the player has too few coins or nothing is left to unlock.
    /// </summary>
    public GameObject showHint;//小球选择界面弹框

    /// <summary>
    /// Shows imgGroup[randomBallIndex], the skin that randomUseBall will apply.
    /// </summary>
    public Image showBall;//小球选择界面弹框图像
    /// <summary>
    /// Chosen once per scene in init and never re-rolled, so the preview, randomUseBall and
    /// selectBall() all agree on the same skin.
    /// </summary>
    private int randomBallIndex;
    /// <summary>
    /// Set true only by randomUseBall; it makes selectBall() return the random skin instead of the
    /// saved selection.
    /// </summary>
    public bool useFree = false;
    public GameObject useFreePanel = null;


    // Use this for initialization
    void Start()
    {
        // init runs first; locked toggles are greyed and counted only afterwards, in initToggle.
        init();
        initToggle();

    }

    void init()
    {
        // Collects the main balls before any painting, because the toggle set on and
        // initBallSelect below both work on ballArr.
        for (int i = 0; i < ballParent.transform.childCount; i++)
        {
            ballArr.Add(ballParent.transform.GetChild(i).gameObject);
        }
        // Unity's implicit bool on GameObject is false for an unassigned field, so a scene without
        // a second ball set skips this block.
        if (ballEmptyParent)
        {
            isEmptyBall = true;
            ballEmptyArr = new List<GameObject>();
            for (int i = 0; i < ballEmptyParent.transform.childCount; i++)
            {
                ballEmptyArr.Add(ballEmptyParent.transform.GetChild(i).gameObject);
            }
        }

        // Restores the saved selection on screen; currentSelectBall must be a valid index into
        // toggleGroup.
        toggleGroup[FindObjectOfType<SDKManager>().currentSelectBall].isOn = true;

        //刷新金币
        coinsText.text = FindObjectOfType<SDKManager>().playerCoins.ToString();

        //初始化小球选择
        randomBallIndex = Random.Range(1, imgGroup.Length);
        // Random.Range with int arguments excludes the upper bound, so with 27 icons the roll is 1
        // to 26 and never the random-material slot 0.
        showBall.sprite = imgGroup[randomBallIndex];

        // Only has an effect when the saved selection is 0; any other saved skin is not painted
        // here.
        initBallSelect();
    }

    /// <summary>
    /// When the stored selection is 0, gives each ball its own material from materialsBall. Because
    /// the int range excludes its upper bound, every index from 0 to length minus 1 can be drawn,
    /// and neighbouring balls may differ. Any other selection leaves materials untouched.
    /// </summary>
    public void initBallSelect()
    {
        if (FindObjectOfType<SDKManager>().currentSelectBall == 0)
        {

            for (int i = 0; i < ballArr.Count; i++)
            {
                int index = Random.Range(0, materialsBall.Length);
                ballArr[i].GetComponent<MeshRenderer>().material = materialsBall[index];
            }

        }
    }
    /// <summary>
    /// Paints every ball in ballArr with materialArr[index]. Each renderer's whole materials array
    /// is replaced by a new one-element array, so each renderer ends with exactly one material
    /// slot. The index must be valid in materialArr.
    /// </summary>
    public void selectBall(int index)
    {
        for (int i = 0; i < ballArr.Count; i++)
        {
            Debug.Log("aaaaaaaaa");
            ballArr[i].GetComponent<MeshRenderer>().materials = new Material[] { materialArr[index] };
        }
    }
    /// <summary>
    /// ////////通关时调用
    /// </summary>
    public void winFun()
    {
        //胜利结算
        winPanel.SetActive(true);
        // A win always adds a flat 20 coins to the stored total; the label is refreshed on the
        // next line so the new total shows at once.
        FindObjectOfType<SDKManager>().playerCoins += 20;
        coinsText.text = FindObjectOfType<SDKManager>().playerCoins.ToString();
    }
    /// <summary>
    /// //////败北时调用
    /// </summary>
    public void loseFun()
    {
        //失败弹框
        losePanel.SetActive(true);
    }

    /// <summary>
    /// 看视频2倍金币
    /// </summary>
    public void showADs(string id)
    {
        // The id string picks one of three reward event codes: "5", "6", and anything else,
        // including null, falls to the last branch. The other arguments are the same in all three
        // calls.
        if (id == "5")
        {
            FindObjectOfType<SDKManager>().ShowAdvertising(ShowAdvertisingCode._SHIPIN, "10", "", EventTypeCodeRewardADSCode._eventRewardCodeIndex);
        }
        else if (id == "6")
        {
            FindObjectOfType<SDKManager>().ShowAdvertising(ShowAdvertisingCode._SHIPIN, "10", "", EventTypeCodeRewardADSCode._eventRewardCodeIndex2);
        }

        else
        {
            FindObjectOfType<SDKManager>().ShowAdvertising(ShowAdvertisingCode._SHIPIN, "10", "", EventTypeCodeRewardADSCode._eventRewardCodeIndex3);
        }
    }
    /// <summary>
    /// Adds 180 coins to the stored total, refreshes the label, then moves to the next level the
    /// same way the continue button does.
    /// </summary>
    public void videoCallBack2()
    {
        FindObjectOfType<SDKManager>().playerCoins += 180;
        coinsText.text = FindObjectOfType<SDKManager>().playerCoins.ToString();
        continueFun();
    }

    /// <summary>
    /// 继续下一关
    /// </summary>
    public void continueFun()
    {
        // Level flow belongs to the ManageCanvas found in the scene; this class only forwards the
        // request.
        FindObjectOfType<ManageCanvas>().nextLevelBtn();
    }
    /// <summary>
    /// 重新开始
    /// </summary>
    public void restartFun()
    {
        // Forwards to ManageCanvas, as continueFun does.
        FindObjectOfType<ManageCanvas>().RepeatBtn();
    }
    /// <summary>
    /// Paints the second ball set with materialArr of the saved selection. Selection 0 is applied
    /// here as materialArr[0], not as random per-ball materials.
    /// </summary>
    public void selectBallByEmpty()
    {
        int i = FindObjectOfType<SDKManager>().currentSelectBall;
        if (isEmptyBall)
        {
            for (int j = 0; j < ballEmptyArr.Count; j++)
            {
                Debug.Log("aaaaaaaaa");
                ballEmptyArr[j].GetComponent<MeshRenderer>().materials = new Material[] { materialArr[i] };
            }
        }
    }

    /// <summary>
    /// Returns a new one-element material array each call, ready to assign to a renderer's
    /// materials. With useFree false it uses the saved selection, for example 4 gives
    /// materialArr[4]. After randomUseBall it uses randomBallIndex, even if the saved selection has
    /// changed since.
    /// </summary>
    public Material[] selectBall()
    {
        int index;
        if (!useFree)
        {
            index = FindObjectOfType<SDKManager>().currentSelectBall;
        }
        else
        {
            index = randomBallIndex;
        }
        Debug.Log("aaaaaaaaa");
        return new Material[] { materialArr[index] };
    }

    /// <summary>
    /// Builds the lock display from SDKManager's flags Ball1 to Ball26, one block per toggle index.
    /// A flag of 0 greys the background, disables the toggle, shows unLockImg and raises lockCount;
    /// any other value shows the skin icon. Toggle 0 is never touched, so it always stays
    /// selectable. unLock reverses exactly these changes.
    /// </summary>
    void initToggle()
    {
        // Each block finds the child objects by the paths "Background" and "Background/Image", so
        // every toggle prefab needs that hierarchy.
        if (FindObjectOfType<SDKManager>().Ball1 == 0)
        {
            toggleGroup[1].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[1].interactable = false;

            toggleGroup[1].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[1].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[1];
        }

        if (FindObjectOfType<SDKManager>().Ball2 == 0)
        {
            toggleGroup[2].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[2].interactable = false;

            toggleGroup[2].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[2].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[2];
        }

        if (FindObjectOfType<SDKManager>().Ball3 == 0)
        {
            toggleGroup[3].transform.Find("Background").GetComponent<Image>().color = Color.gray;


            toggleGroup[3].interactable = false;
            toggleGroup[3].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[3].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[3];
        }

        if (FindObjectOfType<SDKManager>().Ball4 == 0)
        {
            toggleGroup[4].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[4].interactable = false;

            toggleGroup[4].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[4].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[4];
        }

        if (FindObjectOfType<SDKManager>().Ball5 == 0)
        {
            toggleGroup[5].interactable = false;
            toggleGroup[5].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[5].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[5].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[5];
        }

        if (FindObjectOfType<SDKManager>().Ball6 == 0)
        {
            toggleGroup[6].interactable = false;
            toggleGroup[6].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[6].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[6].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[6];
        }

        if (FindObjectOfType<SDKManager>().Ball7 == 0)
        {
            toggleGroup[7].interactable = false;
            toggleGroup[7].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[7].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[7].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[7];
        }

        if (FindObjectOfType<SDKManager>().Ball8 == 0)
        {
            toggleGroup[8].interactable = false;
            toggleGroup[8].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[8].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[8].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[8];
        }

        if (FindObjectOfType<SDKManager>().Ball9 == 0)
        {
            toggleGroup[9].interactable = false;
            toggleGroup[9].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[9].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[9].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[9];
        }

        if (FindObjectOfType<SDKManager>().Ball10 == 0)
        {
            toggleGroup[10].interactable = false;
            toggleGroup[10].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[10].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[10].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[10];
        }

        if (FindObjectOfType<SDKManager>().Ball11 == 0)
        {
            toggleGroup[11].interactable = false;
            toggleGroup[11].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[11].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[11].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[11];
        }

        if (FindObjectOfType<SDKManager>().Ball12 == 0)
        {
            toggleGroup[12].interactable = false;
            toggleGroup[12].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[12].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[12].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[12];
        }

        if (FindObjectOfType<SDKManager>().Ball13 == 0)
        {
            toggleGroup[13].interactable = false;
            toggleGroup[13].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[13].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[13].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[13];
        }

        if (FindObjectOfType<SDKManager>().Ball14 == 0)
        {
            toggleGroup[14].interactable = false;
            toggleGroup[14].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            lockCount++;
            toggleGroup[14].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[14].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[14];
        }

        if (FindObjectOfType<SDKManager>().Ball15 == 0)
        {
            toggleGroup[15].interactable = false;
            toggleGroup[15].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[15].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[15].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[15];
        }

        if (FindObjectOfType<SDKManager>().Ball16 == 0)
        {
            toggleGroup[16].interactable = false;
            toggleGroup[16].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[16].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[16].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[16];
        }

        if (FindObjectOfType<SDKManager>().Ball17 == 0)
        {
            toggleGroup[17].interactable = false;
            toggleGroup[17].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[17].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[17].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[17];
        }

        if (FindObjectOfType<SDKManager>().Ball18 == 0)
        {
            toggleGroup[18].interactable = false;
            toggleGroup[18].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[18].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[18].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[18];
        }

        if (FindObjectOfType<SDKManager>().Ball19 == 0)
        {
            toggleGroup[19].interactable = false;
            toggleGroup[19].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[19].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[19].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[19];
        }

        if (FindObjectOfType<SDKManager>().Ball20 == 0)
        {
            toggleGroup[20].interactable = false;
            toggleGroup[20].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[20].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[20].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[20];
        }

        if (FindObjectOfType<SDKManager>().Ball21 == 0)
        {
            toggleGroup[21].interactable = false;
            toggleGroup[21].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[21].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[21].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[21];
        }

        if (FindObjectOfType<SDKManager>().Ball22 == 0)
        {
            toggleGroup[22].interactable = false;
            toggleGroup[22].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[22].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[22].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[22];
        }

        if (FindObjectOfType<SDKManager>().Ball23 == 0)
        {
            toggleGroup[23].interactable = false;
            toggleGroup[23].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[23].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[23].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[23];
        }

        if (FindObjectOfType<SDKManager>().Ball24 == 0)
        {
            toggleGroup[24].interactable = false;
            toggleGroup[24].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[24].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[24].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[24];
        }

        if (FindObjectOfType<SDKManager>().Ball25 == 0)
        {
            toggleGroup[25].interactable = false;
            toggleGroup[25].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[25].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[25].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[25];
        }

        if (FindObjectOfType<SDKManager>().Ball26 == 0)
        {
            toggleGroup[26].interactable = false;
            toggleGroup[26].transform.Find("Background").GetComponent<Image>().color = Color.gray;
            toggleGroup[26].transform.Find("Background/Image").GetComponent<Image>().sprite = unLockImg;
            lockCount++;
        }
        else
        {
            toggleGroup[26].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[26];
        }
    }

    /// <summary>
    /// 小球选择
    /// </summary>
    /// <param name="toggleIndex"></param>
    public void toggleClick(int toggleIndex)
    {

        // The index is stored before isOn is checked, and it must be stored before initBallSelect
        // runs, because that method reads currentSelectBall to decide whether to randomize.
        FindObjectOfType<SDKManager>().currentSelectBall = toggleIndex;
        // Repaints only for the toggle being switched on, so the event from the toggle being
        // switched off changes no materials.
        if (toggleGroup[toggleIndex].isOn)
        {
            // Index 0 gives each ball its own random material; every other index paints all balls
            // with one material.
            if (toggleIndex == 0)
            {
                initBallSelect();
            }
            else
            {
                Debug.LogError("bbb");
                selectBall(toggleIndex);

            }
        }
    }
    /// <summary>
    /// 解锁小球
    /// </summary>
    /// <param name="toggleIndex"></param>
    public void unLock(int toggleIndex)
    {
        // Undoes initToggle's locked look and lowers lockCount. The switch then sets the matching
        // SDKManager BallN flag to 1, so a later initToggle reading that flag treats the skin as
        // unlocked. Index 0 or any index above 26 matches no case, and no flag is stored.
        toggleGroup[toggleIndex].interactable = true;
        lockCount--;
        toggleGroup[toggleIndex].transform.Find("Background").GetComponent<Image>().color = Color.white;

        toggleGroup[toggleIndex].transform.Find("Background/Image").GetComponent<Image>().sprite = imgGroup[toggleIndex];
        switch (toggleIndex)
        {
            case 1:
                FindObjectOfType<SDKManager>().Ball1 = 1;
                break;
            case 2:
                FindObjectOfType<SDKManager>().Ball2 = 1;
                break;
            case 3:
                FindObjectOfType<SDKManager>().Ball3 = 1;
                break;
            case 4:
                FindObjectOfType<SDKManager>().Ball4 = 1;
                break;
            case 5:
                FindObjectOfType<SDKManager>().Ball5 = 1;
                break;
            case 6:
                FindObjectOfType<SDKManager>().Ball6 = 1;
                break;
            case 7:
                FindObjectOfType<SDKManager>().Ball7 = 1;
                break;
            case 8:
                FindObjectOfType<SDKManager>().Ball8 = 1;
                break;
            case 9:
                FindObjectOfType<SDKManager>().Ball9 = 1;
                break;
            case 10:
                FindObjectOfType<SDKManager>().Ball10 = 1;
                break;
            case 11:
                FindObjectOfType<SDKManager>().Ball11 = 1;
                break;
            case 12:
                FindObjectOfType<SDKManager>().Ball12 = 1;
                break;
            case 13:
                FindObjectOfType<SDKManager>().Ball13 = 1;
                break;
            case 14:
                FindObjectOfType<SDKManager>().Ball14 = 1;
                break;
            case 15:
                FindObjectOfType<SDKManager>().Ball15 = 1;
                break;
            case 16:
                FindObjectOfType<SDKManager>().Ball16 = 1;
                break;
            case 17:
                FindObjectOfType<SDKManager>().Ball17 = 1;
                break;
            case 18:
                FindObjectOfType<SDKManager>().Ball18 = 1;
                break;
            case 19:
                FindObjectOfType<SDKManager>().Ball19 = 1;
                break;
            case 20:
                FindObjectOfType<SDKManager>().Ball20 = 1;
                break;
            case 21:
                FindObjectOfType<SDKManager>().Ball21 = 1;
                break;
            case 22:
                FindObjectOfType<SDKManager>().Ball22 = 1;
                break;
            case 23:
                FindObjectOfType<SDKManager>().Ball23 = 1;
                break;
            case 24:
                FindObjectOfType<SDKManager>().Ball24 = 1;
                break;
            case 25:
                FindObjectOfType<SDKManager>().Ball25 = 1;
                break;
            case 26:
                FindObjectOfType<SDKManager>().Ball26 = 1;
                break;
        }
    }


    /// <summary>
    /// 金币购买
    /// </summary>
    public void coinsBuy()
    {
        // A purchase needs at least 200 coins and at least one non-interactable toggle left.
        // Otherwise nothing is spent and the hint is shown instead.
        if (FindObjectOfType<SDKManager>().playerCoins >= 200 && System.Array.Exists(toggleGroup, t => !t.interactable))
        {

            // Example: 250 coins become 50, then one random locked skin is unlocked.
            FindObjectOfType<SDKManager>().playerCoins -= 200;
            coinsText.text = FindObjectOfType<SDKManager>().playerCoins.ToString();
            // The coin purchase reuses the same random-unlock routine as the video reward.
            videoClickCallBack();
        }
        else
        {
            showHint.SetActive(true);
        }

    }

    /// <summary>
    /// Picks a position among the locked toggles and unlocks the toggle found there. It scans from
    /// index 1, counting only non-interactable toggles, and stops at the first match. Example: with
    /// lockCount 4 the int range yields 1 to 3. If toggles 2, 5, 9 and 12 are locked, a roll of 2
    /// unlocks toggle 5. If no toggle matches, nothing changes.
    /// </summary>
    public void videoClickCallBack()
    {

        // Random.Range with int arguments excludes the upper bound, so the result runs from 1 up
        // to lockCount minus 1.
        int randomLockedBall = Random.Range(1, lockCount);
        int index = 0;
        for (int i = 1; i < toggleGroup.Length; i++)
        {
            if (!toggleGroup[i].interactable)
            {
                index++;
                if (index == randomLockedBall)
                {
                    unLock(i);
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Applies the preview skin to the main balls without changing the saved selection. useFree
    /// makes later selectBall() calls return the same skin. useFreePanel defaults to null, so it
    /// must be assigned in the scene before this runs.
    /// </summary>
    public void randomUseBall()
    {
        useFree = true;
        selectBall(randomBallIndex);
        useFreePanel.SetActive(false);
    }

    /// <summary>
    /// Only hides the picker; the selection is already stored in SDKManager when the toggle is
    /// clicked.
    /// </summary>
    public void returnBtn()
    {
        ballPanel.SetActive(false);
    }
}
