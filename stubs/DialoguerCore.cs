// Stand-in for the Dialoguer runtime data (namespace DialoguerCore) that the game's DialoguerEditor
// converts a module into, and DialoguerEditor.DialogueEditorVariablesContainer. They hold what they are
// given.
using System;
using System.Collections.Generic;

namespace DialoguerCore
{
    public class DialoguerData
    {
        public readonly List<DialoguerDialogue> dialogues;
        public readonly List<DialoguerTheme> themes;

        public DialoguerData(List<DialoguerDialogue> dialogues, List<DialoguerTheme> themes)
        {
            this.dialogues = dialogues;
            this.themes = themes;
        }
    }

    public class DialoguerDialogue
    {
        public readonly string name;
        public readonly int startPhaseId;
        public readonly List<AbstractDialoguePhase> phases;

        public DialoguerDialogue(string name, int startPhaseId, List<AbstractDialoguePhase> phases)
        {
            this.name = name;
            this.startPhaseId = startPhaseId;
            this.phases = phases;
        }
    }

    public class DialoguerTheme
    {
        public readonly string name;
        public readonly string linkage;

        public DialoguerTheme(string name, string linkage)
        {
            this.name = name;
            this.linkage = linkage;
        }
    }

    public abstract class AbstractDialoguePhase { }

    public class EmptyPhase : AbstractDialoguePhase { }

    public class EndPhase : AbstractDialoguePhase { }

    public class EventPhase : AbstractDialoguePhase
    {
        public readonly string text;
        public readonly string name;
        public readonly List<int> outs;
        public readonly List<string> choices;
        public readonly int id;

        public EventPhase(string text, string name, List<int> outs, List<string> choices, int id)
        {
            this.text = text;
            this.name = name;
            this.outs = outs;
            this.choices = choices;
            this.id = id;
        }
    }
}

namespace DialoguerEditor
{
    // The editor's variable lists; the game only makes empty ones.
    [Serializable]
    public class DialogueEditorVariablesContainer { }
}
