/*
 * Starts this object's NPCConversation through the ConversationManager singleton when the Player
 * enters its trigger, and ends the conversation when the Player leaves.
 */
using DialogueEditor;
using UnityEngine;

public class NPCDialogue : MonoBehaviour
{
    
    public NPCConversation Conversation;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            ConversationManager.Instance.StartConversation(Conversation);
            Debug.Log("adasdasd");
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            ConversationManager.Instance.EndConversation();
            Debug.Log("adasdasd");
        }
    }
}
