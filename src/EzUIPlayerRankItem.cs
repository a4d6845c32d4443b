/*
 * Fills one row of a ranking list for a single player, showing the rank badge, tier label with a
 * color gradient, name, win and lose scores, up to five soul slots and the reward amounts for the
 * player's rank band. Init must run before SetData. It assigns the face atlas to the soul sprites
 * and caches eight reward arrays from the settings table, and Update_Reward later indexes those
 * arrays. SetData stores the rank type and calls Update_. Update_ first resets the view with
 * Clear, then refills the labels and soul slots, and finishes with the reward amounts.
 */
using UnityEngine;

public class EzUIPlayerRankItem : MonoBehaviour {

    public UISprite m_Sprite_RewardItem;
    public UISprite m_Sprite_Reward02Icon;

    public UISprite[] m_Sprites_Soul; // 소울
    public UISprite[] m_Sprites_SoulAttribute; // 소울 속성
    public UISprite[] m_Sprites_PassiveGrade01; // 패시브
    public UISprite[] m_Sprites_PassiveGrade02; // 패시브
    public UISprite[] m_Sprites_PassiveGrade03; // 패시브
    public UISprite[] m_Sprites_PassiveGrade04; // 패시브
    public UISprite[] m_Sprites_PassiveGrade05; // 패시브

    public UILabel m_Label_UserName; // 계정 이름
    public UILabel m_Label_UserTier; // 보유 티어
    public UILabel m_Label_Rank;
    public UILabel m_Label_Win_Score; // 승점
    public UILabel m_Label_Lose_Score; // 패점
    public UILabel m_Label_Rank_01; // 랭킹
    public UILabel m_Label_Rank_02; // 랭킹
    public UILabel m_Label_Rank_03; // 랭킹
    public UILabel m_Label_RewardCnt_Gem; // 보상 수량 : 일반 재화
    public UILabel m_Label_RewardCnt_AP; // 보상 수량 : AP or CP

    public UILabel[] m_Labels_SoulLv;

    public GameObject[] m_Objs_SoulBox;

    /// <summary>
    /// Arena reward settings for the four rank bands (1, 2–10, 11–50, 51–100). Update_Reward reads
    /// index 0 as the AP amount and index 1 as the gem amount. These stay null until Init runs.
    /// </summary>
    int[] m_arriRankingReward01;
    int[] m_arriRankingReward02;
    int[] m_arriRankingReward03;
    int[] m_arriRankingReward04;
    /// <summary>
    /// Colosseum counterparts of the arena band arrays, with the same band order and index layout.
    /// Index 0 is shown beside the CP icon.
    /// </summary>
    int[] m_arriColosseumRankingReward01;
    int[] m_arriColosseumRankingReward02;
    int[] m_arriColosseumRankingReward03;
    int[] m_arriColosseumRankingReward04;

    /// <summary>
    /// Guards Init so the atlas assignment and the settings reads happen only once per instance.
    /// </summary>
    bool m_bIsInited = false;

    // Rank Type
    RankType m_eCurrentRankType = RankType.ARENA;

    /// <summary>
    /// Repeated calls return immediately. This must run before SetData, because Update_Reward
    /// indexes the cached arrays without a null check.
    /// </summary>
    public void Init() {
        if (m_bIsInited == true) return;
        m_bIsInited = true;

        for (int i = 0; i < m_Sprites_Soul.Length; i++) {
            // Every soul portrait sprite uses the face atlas, so Update_ only needs to set sprite
            // names.
            m_Sprites_Soul[i].atlas = AssetbundleManager.instance.GetAtlas(ATLAS_TYPE.FACE);
        }

        m_arriRankingReward01 = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward01");
        m_arriRankingReward02 = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward02");
        m_arriRankingReward03 = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward03");
        m_arriRankingReward04 = TableDataManager.Instance.GetSettingIntArray("ArenaRankingReward04");

        m_arriColosseumRankingReward01 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward01");
        m_arriColosseumRankingReward02 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward02");
        m_arriColosseumRankingReward03 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward03");
        m_arriColosseumRankingReward04 = TableDataManager.Instance.GetSettingIntArray("ColosseumRankingReward04");
    }

    /// <summary>
    /// Stores the rank type first, because Update_Reward, reached at the end of Update_, uses it to
    /// choose between the arena and colosseum tables.
    /// </summary>
    public void SetData(RankType _rankType, BosRankData _data) {
        m_eCurrentRankType = _rankType;
        Update_(_data);
    }

    /// <summary>
    /// Ranks 1 to 3 each have their own prepared label, which is just shown. Any other value,
    /// including zero or a negative number, is written as text into the generic label. This relies
    /// on Clear having hidden all four labels beforehand.
    /// </summary>
    void SetRank(int _rank) {
        if (_rank == 1) m_Label_Rank_01.gameObject.SetActive(true);
        else if (_rank == 2) m_Label_Rank_02.gameObject.SetActive(true);
        else if (_rank == 3) m_Label_Rank_03.gameObject.SetActive(true);
        else {
            m_Label_Rank.text = _rank.ToString();
            m_Label_Rank.gameObject.SetActive(true);
        }
    }

    void Update_(BosRankData _data) {

        // Clear only hides the rank labels and passive pips. Soul boxes and reward labels are
        // overwritten further down instead.
        Clear();

        // Rank
        SetRank(_data.rank); 

        // 유저 티어
        m_Label_UserTier.text = GlobalINIData.ConvertToStringFromTier((PvPTier)_data.grade);

        // 유저 이름
        m_Label_UserName.text = _data.name;

        // 승점 / 패점
        m_Label_Win_Score.text = "" + _data.win;
        m_Label_Lose_Score.text = "" + _data.lose;

        // Element 0 becomes the gradient top and element 1 the bottom, so the returned array needs
        // at least two entries.
        Color[] arrColorTierGradeColors = GlobalINIData.GetTierGradeColors((PvPTier)_data.grade);

        m_Label_UserTier.applyGradient = true;
        // A white base color keeps the gradient colors from being tinted by the label color.
        m_Label_UserTier.color = Color.white;
        m_Label_UserTier.gradientTop = arrColorTierGradeColors[0];
        m_Label_UserTier.gradientBottom = arrColorTierGradeColors[1];

        // 소울
        if (_data.characters != null) {
            // A character's index maps straight to the same slot in every soul, level, box and
            // passive array. Those serialized arrays therefore need at least as many entries as
            // there are characters.
            for (int i = 0; i < _data.characters.Length; i++) {
                // A level of 0 marks an empty slot, whose box is hidden instead of filled.
                if (_data.characters[i].level != 0) {
                    // skinId arrives as a string and is parsed to look up the soul table entry.
                    // int.Parse throws on non-numeric text.
                    GeneralSoulData gsd = TableDataManager.Instance.GetSoulData(int.Parse(_data.characters[i].skinId));

                    // 소울 스프라이트/속성/레벨/패시브
                    m_Sprites_Soul[i].spriteName = gsd.sResourceName;
                    m_Sprites_SoulAttribute[i].spriteName = GlobalINIData.SpriteNameToSoulBg(gsd.eAttributeType);
                    m_Labels_SoulLv[i].text = "Lv." + _data.characters[i].level;

                    // Slot i uses passive array i+1. The loop bound is inclusive, so a passive0 of
                    // 2 lights pips 0, 1 and 2, and a passive0 of 0 still lights one pip.
                    switch (i) {
                        case 0: 
                            for(int a=0;a<=_data.characters[i].passive0;a++) m_Sprites_PassiveGrade01[a].gameObject.SetActive(true); 
                            break;
                        case 1: 
                            for(int a=0;a<=_data.characters[i].passive0;a++) m_Sprites_PassiveGrade02[a].gameObject.SetActive(true); 
                            break;
                        case 2:
                            for(int a=0;a<=_data.characters[i].passive0;a++) m_Sprites_PassiveGrade03[a].gameObject.SetActive(true); 
                            break;
                        case 3:
                            for(int a=0;a<=_data.characters[i].passive0;a++) m_Sprites_PassiveGrade04[a].gameObject.SetActive(true); 
                            break;
                        case 4:
                            for(int a=0;a<=_data.characters[i].passive0;a++) m_Sprites_PassiveGrade05[a].gameObject.SetActive(true); 
                            break;
                    }

                    m_Objs_SoulBox[i].SetActive(true);
                } else {
                    m_Objs_SoulBox[i].SetActive(false);
                }
            }
        }

        // Update Reward
        Update_Reward(_data.rank);
    }

    /// <summary>
    /// Picks the band from the rank. For example, rank 37 falls in 11–50 and reads band 03. Ranks
    /// outside 1–100 match no band and leave both amount labels as they were, while the icon is
    /// still set.
    /// </summary>
    void Update_Reward(int _rank) {
        switch (m_eCurrentRankType) {
            case RankType.ARENA:
                if (_rank == 1) {
                    m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward01[1]);
                    m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward01[0]);
                }
                else if (_rank >= 2 && _rank <= 10) {
                    m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward02[1]);
                    m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward02[0]);
                }
                else if (_rank >= 11 && _rank <= 50) {
                    m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward03[1]);
                    m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward03[0]);
                }
                else if (_rank >= 51 && _rank <= 100) {
                    m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward04[1]);
                    m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriRankingReward04[0]);
                }
                // The second reward icon depends on the rank type, not the band: AP for arena
                // here, CP for colosseum below.
                m_Sprite_Reward02Icon.spriteName = "Icon_ap";
                break;
            case RankType.COLOSSEUM:
                if (_rank == 1) {
                    m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward01[1]);
                    m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward01[0]);
                }
                else if (_rank >= 2 && _rank <= 10) {
                    m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward02[1]);
                    m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward02[0]);
                }
                else if (_rank >= 11 && _rank <= 50) {
                    m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward03[1]);
                    m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward03[0]);
                }
                else if (_rank >= 51 && _rank <= 100) {
                    m_Label_RewardCnt_Gem.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward04[1]);
                    m_Label_RewardCnt_AP.text = STUtil.ConvertToPriceMark("" + m_arriColosseumRankingReward04[0]);
                }
                m_Sprite_Reward02Icon.spriteName = "Icon_cp";
                break;
        }
    }

    /// <summary>
    /// Hides every rank label and passive pip so that Update_ shows only those matching the new
    /// data.
    /// </summary>
    void Clear() {
        m_Label_Rank_01.gameObject.SetActive(false);
        m_Label_Rank_02.gameObject.SetActive(false);
        m_Label_Rank_03.gameObject.SetActive(false);
        m_Label_Rank.gameObject.SetActive(false);
        for (int a = 0; a < m_Sprites_PassiveGrade01.Length; a++) m_Sprites_PassiveGrade01[a].gameObject.SetActive(false);
        for (int a = 0; a < m_Sprites_PassiveGrade02.Length; a++) m_Sprites_PassiveGrade02[a].gameObject.SetActive(false);
        for (int a = 0; a < m_Sprites_PassiveGrade03.Length; a++) m_Sprites_PassiveGrade03[a].gameObject.SetActive(false);
        for (int a = 0; a < m_Sprites_PassiveGrade04.Length; a++) m_Sprites_PassiveGrade04[a].gameObject.SetActive(false);
        for (int a = 0; a < m_Sprites_PassiveGrade05.Length; a++) m_Sprites_PassiveGrade05[a].gameObject.SetActive(false);
    }
}
