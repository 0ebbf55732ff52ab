/*
 * Copies a probe's distance, reach and score onto a candidate.
 */
namespace Scooper {
	internal static class CandidateDistance {
		internal static void Apply(Candidate candidate, CandidateProbe probe, System.Nullable<float> bias, float scale) {
			// float.MaxValue marks no measured distance and gives null; otherwise the square root
			// is taken, so 16 gives 4.
			candidate.Distance = (probe.DistanceSquared != float.MaxValue) ? new System.Nullable<float>((float)System.Math.Sqrt((double)probe.DistanceSquared)) : default(System.Nullable<float>);
			candidate.Reach = probe.Reach;
			candidate.Score = new System.Nullable<float>(ScoreCurve.Compute(bias, probe.Reach, scale));
		}
	}
}
