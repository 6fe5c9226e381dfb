/*
 * Pairs a new Windows Forms label, holding a character name at a given left position, with a
 * language text number.
 */
using System.Windows.Forms;

namespace Fennoro
{
    public struct ConversationCharacter
    {
        public Label label;
        public int langTextNo;

        public ConversationCharacter(string characterName, int characterLabelLeftPos, int langTxtNo)
        {
            // The label gets only text and left position here, and is not added to any form.
            Label characterLabel = new Label();

            characterLabel.Text = characterName;
            characterLabel.Left = characterLabelLeftPos;

            this.langTextNo = langTxtNo;

            this.label = characterLabel;
        }
    }
}
