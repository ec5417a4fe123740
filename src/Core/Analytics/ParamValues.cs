/*
 * Defines a fixed set of lowercase snake_case string constants in one class, so every caller uses
 * the same spelling instead of repeating literals; no two constants here share a value.
 */
using UnityEngine;

namespace Core.Analytics
{
    /// <summary>
    /// Being const, each value is copied into referencing code at compile time, so a change here
    /// reaches another assembly only after that assembly is rebuilt.
    /// </summary>
    public class ParamValues
    {
        public const string NET = "net";
        public const string BOOST = "bost";
        public const string IDLE = "idle";
        public const string GAME_OVER = "game_over";
        public const string PAUSE = "pause";
        public const string PAUSE_RETRY = "pause_retry";
        public const string PAUSE_QUIT = "pause_quit";
        public const string CONTINUE_NO_THANKS = "continue_no_thanks";
        public const string ENDLESS = "endless";



        public const string COMPLETE = "complete";
        public const string FAILED = "failed";
        public const string RETRY = "retry";
        public const string NEXT_LEVEL = "next_level";
        public const string SKIP = "skip";
        public const string AUTO_NEXT_LEVEL = "auto_next_level";
        public const string AUTO_HOME = "auto_home";
        public const string YES = "yes";
        public const string NO = "no";
        public const string ON = "on";
        public const string OFF = "off";


        public const string COSMETICS = "cosmetics";
        public const string HOME = "home";
        public const string CLOSED = "closed";
        /// <summary>
        /// The name and the text differ: ROLLED carries "roll", so search by value when tracing
        /// where this string appears.
        /// </summary>
        public const string ROLLED = "roll";
        public const string LEVEL_FINISHED = "level_finished";
        public const string LEVEL_SELECT = "level_select";
        public const string SETTINGS = "settings";
        public const string MENU = "menu";
        public const string GAME = "game";
        public const string VIDEO = "video";
        public const string INTERACTIVE = "interactive";
        public const string ALL = "all";
        public const string PLAYER = "player";
        public const string ENEMY = "enemy";
    }
}
