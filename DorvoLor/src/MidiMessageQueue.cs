/*
 * Keeps MIDI messages in ascending time order, grouped one list per distinct timestamp, so Dequeue
 * returns every message due at the earliest time at once. Enqueue walks backward from the tail,
 * which makes appending in time order the cheap case.
 */
using System;
using System.Collections.Generic;
using Midi;

internal sealed class MidiMessageQueue {
  private readonly LinkedList<List<Message>> messageLists = new LinkedList<List<Message>>();

  public MidiMessageQueue() {
  }

  public bool IsEmpty() {
    return messageLists.Count == 0;
  }

  public float GetEarliestTime() {
    if (IsEmpty()) {
      throw new InvalidOperationException(EncryptedStrings.DecodeString(1336665439));
    }
    return messageLists.First.Value[0].Time;
  }

  public void Enqueue(Message message) {
    // Fast path: an empty queue, or a time later than the last group, appends a new group.
    if (IsEmpty() || message.Time > messageLists.Last.Value[0].Time) {
      List<Message> newList = new List<Message>();
      newList.Add(message);
      messageLists.AddLast(newList);
      return;
    }
    LinkedListNode<List<Message>> node = messageLists.Last;
    // Walks back until it reaches a group whose time is at or below the message's, or the head.
    // Example: with groups at 1, 3 and 5, a message at 4 stops at 3 and is inserted after it.
    while (node.Previous != null && node.Value[0].Time > message.Time) {
      node = node.Previous;
    }
    if (node.Value[0].Time < message.Time) {
      List<Message> afterList = new List<Message>();
      afterList.Add(message);
      messageLists.AddAfter(node, afterList);
      return;
    }
    // Reachable only at the head, when the message is earlier than every group.
    if (node.Value[0].Time > message.Time) {
      List<Message> beforeList = new List<Message>();
      beforeList.Add(message);
      messageLists.AddBefore(node, beforeList);
      return;
    }
    // Equal times join the existing group and keep their arrival order.
    node.Value.Add(message);
  }

  public void Clear() {
    messageLists.Clear();
  }

  public List<Message> Dequeue() {
    if (IsEmpty()) {
      throw new InvalidOperationException(EncryptedStrings.DecodeString(1336665439));
    }
    List<Message> earliest = messageLists.First.Value;
    messageLists.RemoveFirst();
    return earliest;
  }
}
