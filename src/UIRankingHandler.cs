/*
 * Shows an arena or colosseum ranking page: OpenPage picks the rank type from the callback's
 * sub-page, requests rank JSON and deserializes it into ArenaRankData for Update_. Update_ resets
 * the header, sends the "myRank" entry to the header fill (tier, name, scores, soul lineup and
 * reward) and lays every other entry into a pool of row items that only grows. Init must run
 * before any load, because it builds the pool list and reads the sixteen reward setting arrays,
 * and SetCallback must run before OpenPage. Reward amounts come from eight rank or percentile
 * brackets per rank type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRankingHandler : UIBase
{
    public UISprite m_Sprite_RewardItem;
    public UISprite m_Sprite_Reward02Icon;
    /// <summary>
    /// Indexed by character slot in Update_MyInfo_; this array, m_Sprites_Attribute,
    /// m_Labels_SoulLv and m_Objs_SoulBox need at least as many entries as the character array the
    /// server sends.
    /// </summary>
    public UISprite[] m_Sprites_Soul;
    public UISprite[] m_Sprites_Attribute;
    /// <summary>
    /// One array per character slot (0 to 4). Each passive0 value lights entries 0 through
    /// passive0, so an array needs passive0 + 1 entries.
    /// </summary>
    public UISprite[] m_Sprites_PassiveGrade01;
    public UISprite[] m_Sprites_PassiveGrade02;
    public UISprite[] m_Sprites_PassiveGrade03;
    public UISprite[] m_Sprites_PassiveGrade04;
    public UISprite[] m_Sprites_PassiveGrade05;
    public UILabel m_Label_MyRank;
    public UILabel m_Label_UserTier;			//나의 티어
    public UILabel m_Label_UserName;
    public UILabel m_Label_Win_Score;
    public UILabel m_Label_Lose_Score;
    public UILabel m_Label_Rank_01;
    public UILabel m_Label_Rank_02;
    public UILabel m_Label_Rank_03;
    public UILabel m_Label_RewardCnt_Gem;
    public UILabel m_Label_RewardCnt_AP;
    public UILabel[] m_Labels_SoulLv;
    public GameObject[] m_Objs_SoulBox;

    public UIScrollView m_ScrollView;
    public Transform m_Tr_Content;

    public UIGrid m_Grid;
    public GameObject m_Obj_RankItem;

    private MainUICallback m_MainUICallback = null;
    /// <summary>
    /// Arena reward brackets 01 to 08, matching the if-chain in Update_Reward. Each array is read
    /// at index 0 for the second reward label and index 1 for the gem label, so each needs at least
    /// two entries.
    /// </summary>
    private int[] m_arriRankingReward01;
    private int[] m_arriRankingReward02;
    private int[] m_arriRankingReward03;
    private int[] m_arriRankingReward04;
    private int[] m_arriRankingReward05;
    private int[] m_arriRankingReward06;
    private int[] m_arriRankingReward07;
    private int[] m_arriRankingReward08;

    /// <summary>
    /// Colosseum counterparts of the arena bracket arrays, with the same bracket order and the same
    /// index 0 and 1 layout.
    /// </summary>
    private int[] m_arriColosseumRankingReward01;
    private int[] m_arriColosseumRankingReward02;
    private int[] m_arriColosseumRankingReward03;
    private int[] m_arriColosseumRankingReward04;
    private int[] m_arriColosseumRankingReward05;
    private int[] m_arriColosseumRankingReward06;
    private int[] m_arriColosseumRankingReward07;
    private int[] m_arriColosseumRankingReward08;

    /// <summary>
    /// Makes Init run its body once, so repeated calls do not rebuild the pool list and orphan rows
    /// that are already instantiated.
    /// </summary>
    private bool m_bIsInited = false;
    /// <summary>
    /// Set by OpenPage and read later, both when rows get their data and when Update_Reward picks
    /// its bracket table.
    /// </summary>
    RankType m_eCurrentRankType;
    /// <summary>
    /// Row pool shared across loads; it is created in Init, grows in Update_ and is never shrunk.
    /// </summary>
    List<EzUIPlayerRankItem> Lt_RankList;

    public override void Init()
    {
        if (m_bIsInited == true)
            return;

        m_bIsInited = true;

        // The soul portraits draw from the face atlas; it is assigned once here, and
        // Update_MyInfo_ then only changes sprite names.
        for(int i=0;i< m_Sprites_Soul.Length; ++i)
        {
            m_Sprites_Soul[i].atlas = AssetbundleManager.instance.GetAtlas(ATLAS_TYPE.FACE);
        }

        m_arriRankingReward01   = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward01");
        m_arriRankingReward02   = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward02");
        m_arriRankingReward03   = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward03");
        m_arriRankingReward04   = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward04");
        m_arriRankingReward05   = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward05");
        m_arriRankingReward06   = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward06");
        m_arriRankingReward07   = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward07");
        m_arriRankingReward08   = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward08");

        m_arriColosseumRankingReward01 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward01");
        m_arriColosseumRankingReward02 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward02");
        m_arriColosseumRankingReward03 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward03");
        m_arriColosseumRankingReward04 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward04");
        m_arriColosseumRankingReward05 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward05");
        m_arriColosseumRankingReward06 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward06");
        m_arriColosseumRankingReward07 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward07");
        m_arriColosseumRankingReward08 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward08");

        // Created here rather than at declaration, so calling Update_ before Init throws on the
        // null list.
        Lt_RankList = new List<EzUIPlayerRankItem>();
    }

    public override void SetCallback(MainUICallback _callback)
    {
        m_MainUICallback = _callback;
    }

    public override void OpenPage()
    {
        // If the sub-page is neither ranking page, strType stays empty and m_eCurrentRankType
        // keeps whatever value an earlier open left.
        string strType = string.Empty;
        switch (m_MainUICallback.SubPage)
        {
            case UISubPage.ArenaRanking:
                m_eCurrentRankType = RankType.ARENA;
                strType = "arena";
                break;
            case UISubPage.ColosseumRanking:
                m_eCurrentRankType = RankType.COLOSSEUM;
                strType = "colosseum";
                break;
        }

        // The callback runs when the rank data returns; an empty or null reply leaves the page as
        // the last load drew it.
        UserDataManager.Instance.doLoadRank(strType, json =>
        {
            if (!string.IsNullOrEmpty(json))
            {
                ArenaRankData data = STUtil.ToObject<ArenaRankData>(json);
                Update_(data);
            }
        });
    }

    public override void OpenPage(UIStateType _type)
    {
        // Forwards to the main UI callback to open another sub-page; the false argument is passed
        // through unchanged.
        m_MainUICallback.OpenSubPage(_type, false);
    }

    public override void ClosePage()
    {

    }

    /// <summary>
    /// Instantiates one row from the template under the scroll content with zero position, identity
    /// rotation and unit scale, then runs the row's own Init before handing it back.
    /// </summary>
    EzUIPlayerRankItem GetItem()
    {
        GameObject obj = STUtil.Instantiate( m_Obj_RankItem, Vector3.zero, Quaternion.identity, Vector3.one, m_Tr_Content);

        EzUIPlayerRankItem item = obj.GetComponent<EzUIPlayerRankItem>();
        item.Init();
        return item;
    }

    /// <summary>
    /// Ranks 1, 2 and 3 use dedicated labels with fixed content; any other value, including 0 or a
    /// negative one, is written as digits. For example, rank 2 turns on m_Label_Rank_02, and rank
    /// 57 sets m_Label_MyRank to "57".
    /// </summary>
    void SetRank(int _rank)
    {
        if (_rank == 1)
            m_Label_Rank_01.gameObject.SetActive(true);
        else if (_rank == 2)
            m_Label_Rank_02.gameObject.SetActive(true);
        else if (_rank == 3)
            m_Label_Rank_03.gameObject.SetActive(true);
        else
        {
            m_Label_MyRank.text = _rank.ToString();
            m_Label_MyRank.gameObject.SetActive(true);
        }
    }

    void Update_(ArenaRankData _data)
    {
        // Clear runs first, so the rank labels, passive sprites and soul boxes start hidden, and
        // the fills below only need to turn things on.
        Clear();

        int nCount = 0;
        // Rows are filled in the dictionary's enumeration order, skipping "myRank", so nCount
        // counts rows placed, not entries read.
        foreach (var item in _data.arenaRanks)
        {
            if (item.Key == "myRank")
            {
                Update_MyInfo_(item.Value);
                continue;
            }

            // A new row is instantiated only when the pool has no unused entry at this index; for
            // example, a load of 30 rows after one of 20 adds 10.
            if (Lt_RankList.Count <= nCount)
            {
                Lt_RankList.Add(GetItem());
            }
            Lt_RankList[nCount].gameObject.SetActive(true);
            Lt_RankList[nCount++].SetData(m_eCurrentRankType, item.Value);
        }

        // Rows left over from a longer earlier load are hidden.
        for (int i = nCount; i < Lt_RankList.Count; ++i)
            Lt_RankList[i].gameObject.SetActive(false);

		// Runs after the rows are shown or hidden, so the grid lays out only the active rows.
		m_Grid.Reposition();
    }

    void Update_MyInfo_(BosRankData _data)
    {
        SetRank(_data.rank);
        // The server's grade number is cast directly to PvPTier for both the tier text and its
        // two-color gradient.
        m_Label_UserTier.text = GlobalINIData.ConvertToStringFromTier((PvPTier)_data.grade);
        m_Label_UserName.text = _data.name;
        m_Label_Win_Score.text = "" + _data.win;
        m_Label_Lose_Score.text = "" + _data.lose;
        Color[] color = GlobalINIData.GetTierGradeColors((PvPTier)_data.grade);
        m_Label_UserTier.applyGradient = true;
        // White base color, so the tier text shows the top and bottom gradient colors unchanged.
        // The color array must hold at least two entries.
        m_Label_UserTier.color = Color.white;
        m_Label_UserTier.gradientTop = color[0];
        m_Label_UserTier.gradientBottom = color[1];

        if(_data.characters != null)
        {
            for (int i = 0; i < _data.characters.Length; ++i)
            {
                // A level of 0 marks an empty slot, whose box stays hidden. Filled slots look up
                // soul data by the numeric skinId; int.Parse throws on a non-numeric id.
                if (_data.characters[i].level != 0)
                {
                    GeneralSoulData registedItem = TableDataManager.Instance.GetSoulData(int.Parse(_data.characters[i].skinId));
                    m_Sprites_Soul[i].spriteName = registedItem.sResourceName;
                    m_Sprites_Attribute[i].spriteName = GlobalINIData.SpriteNameToSoulBg(registedItem.eAttributeType);
                    m_Labels_SoulLv[i].text = "Lv." + _data.characters[i].level;
                    // Each slot index has its own passive sprite array, so the switch picks the
                    // array; slots past 4 get their portrait and level but no passive sprites.
                    switch (i)
                    {
                        case 0:
                            // The loop is inclusive, so passive0 of 0 lights one sprite and
                            // passive0 of 2 lights three.
                            for (int j = 0; j <= _data.characters[i].passive0; ++j)
                                m_Sprites_PassiveGrade01[j].gameObject.SetActive(true);
                            break;
                        case 1:
                            for (int j = 0; j <= _data.characters[i].passive0; ++j)
                                m_Sprites_PassiveGrade02[j].gameObject.SetActive(true);
                            break;
                        case 2:
                            for (int j = 0; j <= _data.characters[i].passive0; ++j)
                                m_Sprites_PassiveGrade03[j].gameObject.SetActive(true);
                            break;
                        case 3:
                            for (int j = 0; j <= _data.characters[i].passive0; ++j)
                                m_Sprites_PassiveGrade04[j].gameObject.SetActive(true);
                            break;
                        case 4:
                            for (int j = 0; j <= _data.characters[i].passive0; ++j)
                                m_Sprites_PassiveGrade05[j].gameObject.SetActive(true);
                            break;
                    }

                    m_Objs_SoulBox[i].SetActive(true);
                }
                else
                {
                    m_Objs_SoulBox[i].SetActive(false);
                }
            }
        }

        // The reward shown uses this player's own rank and percentile.
        Update_Reward(_data.rank, _data.myPercent);
    }

    void Update_Reward(int _rank, int _percent)
    {
        // Brackets are tried in order: rank 1, ranks 2 to 10, 11 to 50, 51 to 100, then by
        // percentile at most 10, over 10 up to 30, over 30 up to 50, and everything else.
        // Percentile matters only past rank 100. For example, rank 150 at 25 percent gets bracket
        // 06, and rank 0 at 60 percent falls to bracket 08.
        switch (m_eCurrentRankType)
        {
            case RankType.ARENA:
                {
                    if (_rank == 1)
                    {
                        // Index 1 feeds the gem label and index 0 the second reward label,
                        // formatted through ConvertToPriceMark.
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward01[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward01[0]);
                    }
                    else if (_rank >= 2 && _rank <= 10)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward02[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward02[0]);
                    }
                    else if (_rank >= 11 && _rank <= 50)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward03[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward03[0]);
                    }
                    else if (_rank >= 51 && _rank <= 100)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward04[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward04[0]);
                    }
                    else if (_percent <= 10)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward05[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward05[0]);
                    }
                    else if (_percent > 10 && _percent <= 30)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward06[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward06[0]);
                    }
                    else if (_percent > 30 && _percent <= 50)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward07[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward07[0]);
                    }
                    else
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward08[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward08[0]);
                    }
                    // Arena sets the second reward's icon to "Icon_ap"; colosseum sets it to
                    // "Icon_cp" below.
                    m_Sprite_Reward02Icon.spriteName = "Icon_ap";
                }
                break;
            case RankType.COLOSSEUM:
                {
                    if (_rank == 1)
                    {
                        // Colosseum brackets follow the same bounds and index layout as the arena
                        // branch, but read from the colosseum settings.
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward01[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward01[0]);
                    }
                    else if (_rank >= 2 && _rank <= 10)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward02[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward02[0]);
                    }
                    else if (_rank >= 11 && _rank <= 50)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward03[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward03[0]);
                    }
                    else if (_rank >= 51 && _rank <= 100)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward04[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward04[0]);
                    }
                    else if (_percent <= 10)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward05[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward05[0]);
                    }
                    else if (_percent > 10 && _percent <= 30)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward06[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward06[0]);
                    }
                    else if (_percent > 30 && _percent <= 50)
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward07[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward07[0]);
                    }
                    else
                    {
                        m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward08[1]);
                        m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward08[0]);
                    }
                    m_Sprite_Reward02Icon.spriteName = "Icon_cp";
                }
                break;
        }
    }

    /// <summary>
    /// This resets only the header state. Update_ hides the pooled rows that the load does not fill.
    /// </summary>
    void Clear()
    {
        m_Label_Rank_01.gameObject.SetActive(false);
        m_Label_Rank_02.gameObject.SetActive(false);
        m_Label_Rank_03.gameObject.SetActive(false);
        m_Label_MyRank.gameObject.SetActive(false);
        // Turns off every passive sprite and soul box, because Update_MyInfo_ only turns on as
        // many as the new data needs; without this, sprites from a stronger earlier lineup would
        // stay visible.
        for(int i=0;i< m_Sprites_PassiveGrade01.Length; ++i)
            m_Sprites_PassiveGrade01[i].gameObject.SetActive(false);
        for (int i = 0; i < m_Sprites_PassiveGrade02.Length; ++i)
            m_Sprites_PassiveGrade02[i].gameObject.SetActive(false);
        for (int i = 0; i < m_Sprites_PassiveGrade03.Length; ++i)
            m_Sprites_PassiveGrade03[i].gameObject.SetActive(false);
        for (int i = 0; i < m_Sprites_PassiveGrade04.Length; ++i)
            m_Sprites_PassiveGrade04[i].gameObject.SetActive(false);
        for (int i = 0; i < m_Sprites_PassiveGrade05.Length; ++i)
            m_Sprites_PassiveGrade05[i].gameObject.SetActive(false);
        for (int i = 0; i < m_Objs_SoulBox.Length; ++i)
            m_Objs_SoulBox[i].SetActive(false);
    }
}
