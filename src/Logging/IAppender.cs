/*
 * Log sink contract that receives a level, a logger name, a message and an exception.
 */
using System;
using Castle.Core.Logging;

namespace MusicStore.Silverlight.Logging
{
  public interface IAppender
  {
    void Log(LoggerLevel loggerLevel, string loggerName, string message, Exception exception);
  }
}
