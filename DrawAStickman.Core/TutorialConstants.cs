/*
 * String keys for the tutorial steps of levels 1 and 2, five per level: draw start, draw done,
 * draw undo, show done button and hide done; each value is its constant's name in lowercase.
 */
namespace DrawAStickman.Core
{
    public class TutorialConstants
    {
        public const string Level1TutorialDrawStart = "level1tutorialdrawstart";
        public const string Level1TutorialDrawDone = "level1tutorialdrawdone";
        public const string Level1TutorialDrawUndo = "level1tutorialdrawundo";
        public const string Level1TutorialShowDoneButton = "level1tutorialshowdonebutton";
        public const string Level1TutorialHideDone = "level1tutorialhidedone";
        /// <summary>
        /// The level 2 keys mirror the level 1 set, differing only in the level prefix.
        /// </summary>
        public const string Level2TutorialDrawStart = "level2tutorialdrawstart";
        public const string Level2TutorialDrawDone = "level2tutorialdrawdone";
        public const string Level2TutorialDrawUndo = "level2tutorialdrawundo";
        public const string Level2TutorialShowDoneButton = "level2tutorialshowdonebutton";
        public const string Level2TutorialHideDone = "level2tutorialhidedone";
    }
}
