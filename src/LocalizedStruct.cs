/*
 * Holds one set of user-facing text strings as public fields, one per message key, with
 * congratulation messages kept as a list of variants.
 */
using System.Collections.Generic;

/// <summary>
/// Being a struct, a copy duplicates each string reference but shares the same CONG_ARRAY list
/// object, so adding to one copy's list shows in the other.
/// </summary>
public struct LocalizedStruct {
    public string GAME_TITLE;
    public string PLAY;
    public string LEVEL;
    public string CONTINUE;
    public string RESET_MSG;
    public string YES;
    public string NO;
    public string GUESSED_ALL;
    public string OK;
    public string UNLOCK_PROMPT;
    /// <summary>
    /// This is the only field that holds several strings, and in a default instance it is null
    /// until a list is assigned.
    /// </summary>
    public List<string> CONG_ARRAY;
    public string GUESSED_ALL_CONG;
    public string GUESSED_IT_RIGHT;
    public string HINTS;
    public string FB_POST;
    public string RESTORE_PURCHASES;
    public string UNLOCK_ALL_LEVELS;
    public string STORE;
    public string LOADING;
    public string EXIT_PROMPT;
    public string RATE_US;
    public string FB_SHARE;
    public string PLAYER;
    public string UNLOCK_MAIN_PACK;
    public string UNLOCK_CAPTION_PACK;
    public string UNLOCK_BOWLER_PACK;
    public string UNLOCK_BATSMEN_PACK;
    public string UNLOCK_ALL_PACKS;
    public string CURRENT_HINT_BALANCE;
    /// <summary>
    /// The hint costs appear only in these field names; no cost numbers are stored in this struct.
    /// </summary>
    public string SKIP_COST_20_HINTS;
    public string BOMB_COST_10_HINTS;
    public string REVEAL_COST_5_HINTS;
    public string UNLOCK_ALL_MAIN_PACK;
    public string UNLOCK_ALL_CAPTION_PACK;
    public string UNLOCK_ALL_BATSMEN_PACK;
    public string UNLOCK_ALL_BOWLERS_PACK;
    public string NETWORK_UNAVAILABLE;
    public string MAIN;
    public string CAPTION;
    public string BOWLERS;
    public string BATSMEN;
    public string UNLOCK;
    public string ALL;
    public string PACKS;
    public string PURCHASE_CONFIRMATION;
    public string GEN_CONDITIONS;
    public string PAYMENT_INPROGRESS;
    public string PAYEMENT_ERROR;
    public string PAYEMENT_SUCCESS;
}
