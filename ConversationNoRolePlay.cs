namespace Fennoro
{
    /// <summary>
    /// Conversation of the kind CONVERSATIONNOROLE: a conversation that has no role play, so its
    /// role-play button is hidden.
    /// </summary>
    public class ConversationNoRolePlay : Conversation
    {
        public ConversationNoRolePlay()
        {
            this.Name = "ConversationNoRolePlay";
            pictureBoxRolePlayBtn.Visible = false;
        }
    }
}
