using System;
using System.Collections.Generic;
using System.Threading;
using SyriDex.Models;
using SyriDex.Helpers;
using Sytavan.Edu.Models;
using Sytavan.Edu.Helper;
using CommunityToolkit.WinUI;

namespace SyriDex.Services
{
    /// <summary>
    /// Service for managing AI step panel states.
    /// Decoupled from UI - can be used by ViewModels without referencing UserControls.
    /// </summary>
    public class AiStepStateManager
    {
        /// <summary>
        /// Both dictionaries are keyed by the step PlatformId and are accessed only under the sync
        /// lock.
        /// </summary>
        private readonly Dictionary<int, AiStepState> _aiStates = new();
        private readonly Dictionary<int, CancellationTokenSource> _aiCancellationTokens = new();
        private readonly object _syncRoot = new();
        /// <summary>
        /// Written only under the lock in OnProgramSaved; the public property and
        /// SetRequestMetadata read it without taking the lock.
        /// </summary>
        private long _sessionSaveCount;

        /// <summary>
        /// Event raised when any AI state changes.
        /// Parameter is the stepPlatformId that was updated.
        /// </summary>
        public event EventHandler<int> StateUpdated;

        /// <summary>
        /// Gets the current session save count.
        /// </summary>
        public long SessionSaveCount => _sessionSaveCount;

        /// <summary>
        /// Gets the AI state for a specific step.
        /// </summary>
        /// <param name="stepPlatformId">The PlatformId of the step</param>
        /// <returns>The AI state, or null if not found</returns>
        public AiStepState GetState(int stepPlatformId)
        {
            lock (_syncRoot)
            {
                return _aiStates.TryGetValue(stepPlatformId, out var state) ? state : null;
            }
        }

        /// <summary>
        /// Gets or creates the AI state for a specific step.
        /// </summary>
        /// <param name="stepPlatformId">The PlatformId of the step</param>
        /// <returns>The AI state</returns>
        public AiStepState GetOrCreateState(int stepPlatformId)
        {
            lock (_syncRoot)
            {
                if (!_aiStates.TryGetValue(stepPlatformId, out var state))
                {
                    state = new AiStepState();
                    _aiStates[stepPlatformId] = state;
                }
                return state;
            }
        }

        /// <summary>
        /// Initializes AI states for steps that have PromptId.
        /// </summary>
        public void InitializeStates(IEnumerable<EduStep> steps)
        {
            // Pending requests of the previous steps are cancelled before the states are replaced,
            // so no old request runs against the new step set.
            lock (_syncRoot)
            {
                // Clear existing cancellation tokens
                foreach (var cts in _aiCancellationTokens.Values)
                {
                    // The null-conditional calls allow null entries in the token dictionary.
                    cts?.Cancel();
                    cts?.Dispose();
                }
                _aiCancellationTokens.Clear();
                _aiStates.Clear();

                // Initialize states for steps with PromptId
                foreach (var step in steps)
                {
                    // Only steps with a PromptId get a state here; GetOrCreateState can still add
                    // states for other steps later.
                    if (step.PromptId.HasValue)
                    {
                        _aiStates[step.PlatformId] = new AiStepState();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the thinking state for a specific step.
        /// </summary>
        /// <param name="stepPlatformId">The PlatformId of the step</param>
        /// <param name="isThinking">Whether the step is in thinking state</param>
        public void SetThinking(int stepPlatformId, bool isThinking)
        {
            bool updated = false;
            lock (_syncRoot)
            {
                // An unknown step is ignored and raises no event.
                if (_aiStates.TryGetValue(stepPlatformId, out var state))
                {
                    state.IsThinking = isThinking;
                    updated = true;
                }
            }
            if (updated)
            {
                OnStateUpdated(stepPlatformId);
            }
        }

        /// <summary>
        /// Clears the response content for a specific step.
        /// </summary>
        /// <param name="stepPlatformId">The PlatformId of the step</param>
        public void ResetState(int stepPlatformId)
        {
            // Only the content is cleared; SessionId, the warning flag and the request metadata
            // remain, and no StateUpdated event is raised.
            lock (_syncRoot)
            {
                if (_aiStates.TryGetValue(stepPlatformId, out var aiState))
                {
                    aiState.Html = null;
                    aiState.RenderedText = null;
                }
            }
        }

        /// <summary>
        /// Updates the AI state from a response.
        /// </summary>
        /// <param name="stepPlatformId">The PlatformId of the step</param>
        /// <param name="response">The AI response</param>
        public void UpdateStateFromResponse(int stepPlatformId, SytavanBotResponse response)
        {
            // A response for a step without a state creates one, so late responses after
            // InitializeStates are still stored.
            var aiState = GetOrCreateState(stepPlatformId);
            // The state object is changed outside the lock, so readers may see it half updated.
            aiState.IsThinking = false;

            if (response == null)
            {
                Logger.Instance.Warning($"AI response is null for step {stepPlatformId}");
                SetErrorState(aiState, "ai_error_generic".GetLocalized("Resources"));
            }
            else if (!string.IsNullOrWhiteSpace(response.Text))
            {
                Logger.Instance.Information($"AI response has text for step {stepPlatformId}, length={response.Text.Length}");
                SetSuccessState(aiState, response);
            }
            else
            {
                Logger.Instance.Warning($"AI response has no text for step {stepPlatformId}, Error={response.Error ?? "null"}");
                // The server's error text is shown only when the response is marked Verbose and
                // has non-blank text; otherwise the localized generic message is used.
                string errorMessage = (response.Verbose == true && !string.IsNullOrWhiteSpace(response.Error))
                    ? response.Error
                    : "ai_error_generic".GetLocalized("Resources");
                SetErrorState(aiState, errorMessage);
                // Still update sessionId even without text
                aiState.SessionId = response.SessionId;
            }

            // The warning is recomputed on every response and can clear a warning set earlier by
            // OnProgramSaved.
            UpdateWarningState(aiState);
            OnStateUpdated(stepPlatformId);
        }

        /// <summary>
        /// Sets the pre-request program save count and whether the request includes program content.
        /// </summary>
        public void SetRequestMetadata(int stepPlatformId, bool requestIncludedProgram)
        {
            var aiState = GetOrCreateState(stepPlatformId);
            // Snapshot of the save count when the request starts; with count 3 here and one save
            // during the request the count becomes 4, and since 3 < 4 the response gets a warning
            // if it included the program.
            aiState.RequestStartSaveCount = _sessionSaveCount;
            aiState.RequestIncludedProgram = requestIncludedProgram;
        }

        /// <summary>
        /// Cancels an AI request for a specific step.
        /// </summary>
        /// <param name="stepPlatformId">The PlatformId of the step</param>
        public bool CancelRequest(int stepPlatformId)
        {
            CancellationTokenSource cts = null;
            lock (_syncRoot)
            {
                // The entry is only removed under the lock; cancel and dispose run after the lock
                // is released so cancellation callbacks never run while it is held.
                if (_aiCancellationTokens.TryGetValue(stepPlatformId, out cts))
                {
                    Logger.Instance.Debug($"Cancelling AI request for step {stepPlatformId}");
                    _aiCancellationTokens.Remove(stepPlatformId);
                }
            }

            if (cts != null)
            {
                cts.Cancel();
                cts.Dispose();
                // Clearing the thinking flag raises StateUpdated only when the step has a state.
                SetThinking(stepPlatformId, false);
                return true;
            }
            // False means no request was registered for the step, for example because it already
            // finished.
            return false;
        }

        /// <summary>
        /// Gets or creates a cancellation token source for a step.
        /// Cancels any existing request for the step.
        /// </summary>
        /// <param name="stepPlatformId">The PlatformId of the step</param>
        /// <returns>A new CancellationTokenSource</returns>
        public CancellationTokenSource GetOrCreateCancellationTokenSource(int stepPlatformId)
        {
            CancellationTokenSource oldCts = null;
            CancellationTokenSource newCts;
            lock (_syncRoot)
            {
                // A second request for the same step always cancels the first one, so at most one
                // source per step stays registered.
                if (_aiCancellationTokens.TryGetValue(stepPlatformId, out oldCts))
                {
                    // Remove old token without disposing yet; dispose after releasing lock
                    _aiCancellationTokens.Remove(stepPlatformId);
                }

                newCts = new CancellationTokenSource();
                _aiCancellationTokens[stepPlatformId] = newCts;
            }

            if (oldCts != null)
            {
                oldCts.Cancel();
                oldCts.Dispose();
            }

            return newCts;
        }


        /// <summary>
        /// Removes the cancellation token source for a step if it matches the expected token.
        /// Cleans up the dictionary entry when an AI request finishes normally.
        /// </summary>
        /// <param name="stepPlatformId">The PlatformId of the step</param>
        /// <param name="expectedToken">The token to remove</param>
        public void RemoveCancellationTokenSource(int stepPlatformId, CancellationTokenSource expectedToken)
        {
            CancellationTokenSource removedCts = null;
            lock (_syncRoot)
            {
                // The reference check makes sure that a finishing older request does not remove a
                // newer request's source that replaced it.
                if (_aiCancellationTokens.TryGetValue(stepPlatformId, out var currentToken)
                    && currentToken == expectedToken)
                {
                    _aiCancellationTokens.Remove(stepPlatformId);
                    removedCts = currentToken;
                }
            }

            // Dispose outside lock
            removedCts?.Dispose();
        }

        /// <summary>
        /// Cancels all AI requests and resets all states.
        /// </summary>
        public void CancelAllRequests()
        {
            var tokensToCancel = new List<CancellationTokenSource>();
            var stepsToUpdate = new List<int>();

            lock (_syncRoot)
            {
                foreach (var kvp in _aiCancellationTokens)
                {
                    var stepPlatformId = kvp.Key;
                    var cts = kvp.Value;
                    if (cts != null)
                    {
                        tokensToCancel.Add(cts);
                    }
                    // Remember which steps were thinking
                    if (_aiStates.TryGetValue(stepPlatformId, out var state) && state.IsThinking)
                    {
                        stepsToUpdate.Add(stepPlatformId);
                    }
                }

                _aiCancellationTokens.Clear();

                // Set all states to not thinking
                foreach (var kvp in _aiStates)
                {
                    kvp.Value.IsThinking = false;
                }
            }

            // Cancel tokens outside lock
            foreach (var cts in tokensToCancel)
            {
                // Cancelling outside the lock lets callbacks call back into this manager without a
                // deadlock.
                cts.Cancel();
                cts.Dispose();
            }

            // Notify state updates
            foreach (var stepPlatformId in stepsToUpdate)
            {
                OnStateUpdated(stepPlatformId);
            }
        }

        /// <summary>
        /// Called when program is saved. Increments the session save count and
        /// updates HasWarning for all steps that have a response and were affected.
        /// </summary>
        /// <returns>List of step platform IDs that were affected by the save (HasWarning set to true).</returns>
        public List<int> OnProgramSaved()
        {
            lock (_syncRoot)
            {
                // The counter increases on every save, even when no step has a state.
                _sessionSaveCount++;
                var affectedSteps = new List<int>();
                foreach (var kvp in _aiStates)
                {
                    var stepPlatformId = kvp.Key;
                    var aiState = kvp.Value;
                    // HasWarning: only when there is a response AND its request included the program
                    if (!string.IsNullOrEmpty(aiState.Html)
                        && aiState.RequestIncludedProgram
                        && !aiState.HasWarning)
                    {
                        aiState.HasWarning = true;
                        affectedSteps.Add(stepPlatformId);
                    }
                }
                return affectedSteps;
            }
        }

        #region Private Methods

        private void SetSuccessState(AiStepState aiState, SytavanBotResponse response)
        {
            aiState.Html = response.Text;
            // An empty text gives a null rendered text instead of a conversion.
            aiState.RenderedText = !string.IsNullOrEmpty(response.Text)
                ? MarkdownHelper.ConvertHtmlToMarkdownAndReplaceUnsupported(response.Text)
                : null;
            aiState.SessionId = response.SessionId;
        }

        private void SetErrorState(AiStepState aiState, string errorMessage)
        {
            aiState.Html = null;
            aiState.RenderedText = errorMessage;
        }

        private void UpdateWarningState(AiStepState aiState)
        {
            // The warning is set only when at least one save happened after the request started
            // and the request sent the program; a state that never had metadata set starts from 0,
            // so any earlier save counts.
            aiState.HasWarning = aiState.RequestStartSaveCount < _sessionSaveCount && aiState.RequestIncludedProgram;
        }

        private void OnStateUpdated(int stepPlatformId)
        {
            // Handlers run on the calling thread, which may be a background thread; callers raise
            // this event outside the lock.
            StateUpdated?.Invoke(this, stepPlatformId);
        }

        #endregion
    }
}
