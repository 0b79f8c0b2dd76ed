/*
 * Lists run states with implicit values 0, 1 and 2; warning 1591 is suppressed.
 */
#pragma warning disable 1591

namespace FendeNor;

public enum ServerRunningStatus
{
  NotRunning,
  InProgress,
  Running,

}
