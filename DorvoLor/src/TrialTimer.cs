/*
 * Decides whether a trial has lapsed. It takes the license clock once as a start time and advances
 * it with a local stopwatch, so later checks don't reread that clock. ResetTrialStart makes the
 * next check sample the clock again.
 */
using System;
using System.Diagnostics;
using ZenvoRix.InstallKey.ClientSide;

internal sealed class TrialTimer {
  private readonly ClientLicense license;
  private readonly Stopwatch stopwatch;
  private DateTime? trialStart;

  public TrialTimer(ClientLicense license) {
    this.license = license;
    trialStart = null;
    stopwatch = new Stopwatch();
  }

  public bool IsTrialExpired() {
    if (!trialStart.HasValue) {
      trialStart = license.TimeProvider.GetUtcNow();
      if (stopwatch.IsRunning) {
        stopwatch.Stop();
      }
      stopwatch.Reset();
      stopwatch.Start();
    }
    DateTime start = trialStart.Value;
    DateTime now = start.Add(stopwatch.Elapsed);
    // Only dates are compared, so the trial still counts as valid on its expiry day.
    if (license.TrialExpires.Date >= now.Date) {
      return false;
    }
    return true;
  }

  public void ResetTrialStart() {
    trialStart = null;
  }
}
