using UnityEngine;
using System;
using Server.Lobby.Game;

/// <summary>
/// 튜토리얼 처리 시 사용하는 데이터 구조체
/// </summary>
public struct GeneralAdventureScriptData
{
    // main 데이터
    public int ID;                              // 순서 인덱스값
    public AdventureScriptMainType Main_Type;  // 메인 타입값
    public AdventureScriptSubType Sub_Type;    // 서브 타입값

    public StageLocalType Stage_Type;          // 튜토리얼 대상 스테이지 Type값
    public DifficultyType Difficulty_Type;     // 튜토리얼 대상 스테이지 난이도 Type값
    public int Link_ID;                        // 각 Main_Type의 링크ID값 

    public int Talk_Seq_01;                    // 일반 대사 팝업(보상팝업 등)
    public int Talk_Seq_02;                    // 보스 등장:대사팝업 01
    public int Talk_Seq_03;                    // 보스 등장:대사팝업 02
    public int Talk_Seq_04;                    // 보스전 승리:대사팝업 01
    public int Talk_Seq_05;                    // 보스전 승리:대사팝업 02
    public int Talk_Seq_06;                    // 보스전 패배:대사팝업

    public int Succeed_Reaction_01;            // 성공시 플레이어 반응 대사
    public int Succeed_Reaction_02;
    public int Failed_Reaction_01;             // 실패시 플레이어 반응 대사
    public int Failed_Reaction_02;
}

/// <summary>
/// 터치 가이드 화면 이펙트 타입
/// </summary>
public enum EventTouchGuide
{
    /// <summary>
    /// The first member is 0, so an unset eTouchGuideType reads as SCREEN_TYPE01.
    /// </summary>
    SCREEN_TYPE01,
    SCREEN_TYPE02,
    SCREEN_TYPE03,
    POPUP_TYPE01,
    POPUP_TYPE02,
    FOCUS_BOX,
    TOOLTIP,
    POPUP_FOCUS,
    MARKING,
    FORCED_NICKNAME,
}

/// <summary>
/// 이벤트 Trigger 조건 타입
/// </summary>
public enum EventTriggerType
{
    /// <summary>
    /// NONE is 0, so a zero-filled trigger or forced-clear slot in GeneralEventTriggerData reads as
    /// NONE.
    /// </summary>
    NONE = 0,
    INITIAL,
    CLEAR_EVENT,
    CLEAR_STAGE,
    CLEAR_TOWER,
    BASE_LV,
    UNEQUIP_ITEM,
    OWN_ITEM,
    RETURN_LOBBY,
    ACCOUNTEXP,
    ACCOUNTLV,
    REMAIN_ITEM,
    FINISHE_ACHIEVEMENT,
    UNLOCK_STAGE,
    STAGE_START,
    UNLOCK_SKILL,
    INVOKE_SKILL,
    STAGE_RESULT,
    START_WAVE2,
    VICTORY_ARENA,
    EMPTY_ITEMSLOT,
    /// <summary>
    /// ENDINDEX is 21, the count of the members before it. New triggers go above it so it stays
    /// last.
    /// </summary>
    ENDINDEX,
}

public struct GeneralEventTriggerData
{
    /// <summary>
    /// Each row has two trigger slots and two forced-clear slots. Each slot is a type plus two int
    /// values, and a slot's fields share the digit after Trigger or ForcedClear.
    /// </summary>
    public int ID;

    // Trigger
    public EventTriggerType eTrigger1_Type1;    // Trigger 조건 Type
    public int iTrigger1_Val1;                  // Trigger 값1
    public int iTrigger1_Val2;                  // Trigger 값2

    public EventTriggerType eTrigger2_Type1;    // Trigger 조건 Type
    public int iTrigger2_Val1;                  // Trigger 값1
    public int iTrigger2_Val2;                  // Trigger 값2


    // FORCED_CLEAR
    public EventTriggerType eForcedClear1_Type;    // Forced_Clear 조건 Type
    public int iForcedClear1_Val1;                  // Forced_Clear 값1
    public int iForcedClear1_Val2;                  // Forced_Clear 값2

    public EventTriggerType eForcedClear2_Type;    // Forced_Clear 조건 Type
    public int iForcedClear2_Val1;                  // Forced_Clear 값1
    public int iForcedClear2_Val2;                  // Forced_Clear 값2

    public int iContinuousID;                     // 연속 이벤트 발생 시 다음 이벤트 ID(해당이벤트 종료 시 실행)
}

public struct GeneralEventActionData
{
    // main
    public int Key;                     // 이벤트 ID
    public int iEventID;                // Trigger와 연동되는 enum값

    public float fDelay;                // 이벤트 시작 딜레이(base: 0 단위: sec)

    // inform
    public string sInform_Title;        // 이벤트 다이얼로그 상단 타이틀
    public int iInform_Text;            // 이벤트 다이얼로그 표시 텍스트(시나리오 opCode)
    public string sInform_Img;          // 이벤트 다이얼로그 좌측 이미지 파일명

    // npc
    public int iDialogID;               // 대화 스크립트 ID

    // guide
    public EventTouchGuide eTouchGuideType;  // 터치 가이드 화면 이펙트 타입
    public int iTouchGuideID1;          // 터치 가이드 중앙 문구
    public int iTouchGuideID2;          // 터치 가이드 하단 문구
    public int iTouchGuideID3;          // 터치 가이드 포커스 문구(POPUP_TYPE03~05)
    public int iTouchGuideID4;          // 터치 가이드 포커스 문구(POPUP_TYPE03~05)
    public int iTouchGuideID5;          // 터치 가이드 포커스 문구(POPUP_TYPE03~05)
    /// <summary>
    /// Positions and the mark rotation are floats, but popup width and height are ints, so sizes
    /// cannot hold fractions.
    /// </summary>
    public float fLocalPosX;            // 터치 가이드 팝업 위치값(localPosition_X)
    public float fLocalPosY;            // 터치 가이드 팝업 위치값(localPosition_Y)
    public int iWidth;                  // 터치 가이드 팝업 스케일값(가로)
    public int iHeight;                 // 터치 가이드 팝업 스케일값(세로)
    public float fMarkPosX;             // 터치 가이드 포커스 마크 위치값(localPositin_X)
    public float fMarkPosY;             // 터치 가이드 포커스 마크 위치값(localPositin_Y)
    public float fMarkRotationZ;        // 터치 가이드 포커스 마크 회전값(Euler_Z)
    public float fPopupPosX;            // 터치 가이드 POPUP_FOCUS 텍스트 팝업 포지션값
    public float fPopupPosY;
    public PivotType eDirection;        // 터치 가이드 화살표 방향(ANIM_LEFT/RIGHT/UP/DOWN)

    // condition
    public UIStateType eStateType;      // 튜토리얼 조건값(스테이지 상태)
    public UISubPage eSubPage;          // 튜토리얼 조건값(서브 페이지)
    
    /// <summary>
    /// All three flags are false in a default value. A row has to set them to get skip, pause or
    /// marking.
    /// </summary>
    public bool bSkip;                  // 스킵 여부
    public bool bPause;                 // 게임 멈춤
    public bool bMark;                  // 마킹 사용 여부

    public int iSort;
}
