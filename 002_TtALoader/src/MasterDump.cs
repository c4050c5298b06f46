/*
 * Mirrors a MasterObject's dialogue tree as plain XML-serializable classes. There is one
 * AdventureDump per dialogue and one PhaseDump per phase, each phase holding its id, text and
 * choices. The parameterless constructors are what XmlSerializer uses when reading back.
 */
using DialoguerEditor;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TtALoader
{
    [System.Serializable]
    public class MasterDump
    {

        public List<AdventureDump> adventures = new List<AdventureDump>();

        public MasterDump() { }

        public MasterDump(MasterObject mo)
        {
            foreach (AdventureObject ao in mo.dialogues)
            {
                adventures.Add(new AdventureDump(ao));
            }
        }

    }

    [System.Serializable]
    public class AdventureDump
    {
        [XmlAttribute]
        public string name;
        public List<PhaseDump> phases = new List<PhaseDump>();

        public AdventureDump() { }
        public AdventureDump(AdventureObject ao)
        {
            name = ao.name;
            foreach (PhaseObject po in ao.phases)
            {
                phases.Add(new PhaseDump(po));
            }
        }
    }

    [System.Serializable]
    public class PhaseDump
    {
        [XmlAttribute]
        public int id;
        public List<string> choices;
        public string text;

        public PhaseDump() { }
        public PhaseDump(PhaseObject po)
        {
            id = po.id;
            // The dump refers to the same list object as the phase, not a copy.
            choices = po.choices;
            text = po.text;
        }
    }
}
