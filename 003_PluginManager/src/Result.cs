/*
 * Collects messages by type for one run. The first error added switches FinalResult from
 * Successful to Failure, and no method switches it back. HasError lets later steps skip their work
 * once a check has failed.
 */
using System;
using System.Collections.Generic;

using Engine;

namespace PluginManager
{
  public class Result
  {
    private bool displayHelp = false;
    private ResultValue finalResult = ResultValue.Successful;
    private Dictionary<LogItemType, IList<LogItem>> messages = new Dictionary<LogItemType, IList<LogItem>>();


    public bool DisplayHelp
    {
      get
      {
        return displayHelp;
      }
      set
      {
        displayHelp = value;
      }
    }


    public ResultValue FinalResult
    {
      get
      {
        return finalResult;
      }
    }


    /// <summary>
    /// Returns a new array of the message texts in the order they were added, or an empty array for
    /// a type that was never added.
    /// </summary>
    public string[] GetMessages(LogItemType messageType)
    {
      if (messages.ContainsKey(messageType))
      {
        IList<LogItem> messageList = messages[messageType];

        string[] targetLines = new string[messageList.Count];
        for (int index = 0; index < messageList.Count; index++)
          targetLines[index] = messageList[index].Message;

        return targetLines;
      }
      else
        return new string[0];
    }

    
    /// <summary>
    /// Null or empty messages are dropped, so they neither appear in GetMessages nor mark the
    /// result as failed.
    /// </summary>
    public void AddMessage(LogItemType messageType, string message)
    {
      if(String.IsNullOrEmpty(message)) return;

      IList<LogItem> messageList;
      if (messages.ContainsKey(messageType))
        messageList = messages[messageType];
      else
      {
        messageList = new List<LogItem>();
        messages.Add(messageType, messageList);
      }

      messageList.Add(new LogItem(messageType, message));

      if (messageType == LogItemType.Error)
        finalResult = ResultValue.Failure;
    }
    public void AddMessage(LogItemType messageType, string messageFormat, params object[] formatParams)
    {
      // Placeholders such as {0} are filled from formatParams before the text is stored.
      AddMessage(messageType, String.Format(messageFormat, formatParams));
    }
    public void AddMessages(IEnumerable<LogItem> logs)
    {
      foreach (LogItem log in logs)
        AddMessage(log.Type, log.Message);
    }


    /// <summary>
    /// True once any message of any type, including warnings and information, has been added.
    /// </summary>
    public bool HasMessage
    {
      get
      {
        return this.messages.Count > 0;
      }
    }


    public bool HasError
    {
      get
      {
        if (!this.messages.ContainsKey(LogItemType.Error))
          return false;

        return this.messages[LogItemType.Error].Count > 0;
      }
    }
  }
}
