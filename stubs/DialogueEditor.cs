// Stand-in for the DialogueEditor asset: only the members that src/ uses; a conversation is printed.
using System;
using UnityEngine;

namespace DialogueEditor
{
    public class NPCConversation : MonoBehaviour
    {
    }

    public class ConversationManager : MonoBehaviour
    {
        public static ConversationManager Instance;

        private void Awake() => Instance = this;

        public void StartConversation(NPCConversation conversation) => Console.WriteLine("Conversation opens: " + conversation.gameObject.name);

        public void EndConversation() => Console.WriteLine("Conversation closes");
    }
}
