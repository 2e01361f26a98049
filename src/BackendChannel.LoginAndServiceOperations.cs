using System;
using System.Text;
using System.Collections.Generic;
using PlayerIOClient;
using Extensions = PlayerIOClient.Internal.Converter;
using PartnerPaySetTagInput = PlayerIOClient.Internal.PlayerIOChannel.CreatePlayServicesAccountInput;
using PartnerPaySetTagOutput = PlayerIOClient.Internal.PlayerIOChannel.CreatePlayServicesAccountOutput;
using NotificationsRefreshInput = PlayerIOClient.Internal.PlayerIOChannel.CheckForUpdateAndGetEndpointsInput;
using NotificationsRefreshOutput = PlayerIOClient.Internal.PlayerIOChannel.CheckForUpdateAndGetEndpointsOutput;
using NotificationsRegisterEndpointsInput = PlayerIOClient.Internal.PlayerIOChannel.CreateJoinTokenInput;
using NotificationsRegisterEndpointsOutput = PlayerIOClient.Internal.PlayerIOChannel.CreateJoinTokenOutput;
using PushNotificationEndpoint = PlayerIOClient.Internal.PlayerIOChannel.Endpoint;
using NotificationsSendInput = PlayerIOClient.Internal.PlayerIOChannel.SendServiceNotificationsInput;
using NotificationsSendOutput = PlayerIOClient.Internal.PlayerIOChannel.SendServiceNotificationsOutput;
using PushNotificationMessage = PlayerIOClient.Internal.PlayerIOChannel.NotificationInstruction;
using PlayerInsightTrackEventsInput = PlayerIOClient.Internal.BackendChannel.SendEventRequest;
using PlayerInsightTrackEventsOutput = PlayerIOClient.Internal.PlayerIOServer.SendEventResponse;
using PlayerInsightEvent = PlayerIOClient.Internal.PlayerIOServer.Event;
using PlayerInsightTrackExternalPaymentInput = PlayerIOClient.Internal.PlayerIOServer.AddPayVaultCurrencyRequest;
using PlayerInsightTrackExternalPaymentOutput = PlayerIOClient.Internal.PlayerIOServer.AddPayVaultCurrencyResponse;
using PlayerInsightSessionKeepAliveInput = PlayerIOClient.Internal.PlayerIOServer.ClearPayVaultRequest;
using PlayerInsightSessionKeepAliveOutput = PlayerIOClient.Internal.PlayerIOServer.ClearPayVaultResponse;
using PlayerInsightSessionStopInput = PlayerIOClient.Internal.PlayerIOServer.EmptyCallRequest;
using PlayerInsightSessionStopOutput = PlayerIOClient.Internal.PlayerIOServer.EmptyCallResponse;
using OneScoreLoadInput = PlayerIOClient.Internal.PlayerIOServer.LeaderboardGetByUsersRequest;
using OneScoreLoadOutput = PlayerIOClient.Internal.PlayerIOServer.LeaderboardGetByUsersResponse;
using PlayerOneScore = PlayerIOClient.Internal.PlayerIOServer.LeaderboardOneScore;
using OneScoreSetInput = PlayerIOClient.Internal.PlayerIOServer.LeaderboardGetScoreRequest;
using OneScoreSetOutput = PlayerIOClient.Internal.PlayerIOServer.LeaderboardGetScoreResponse;
using OneScoreAddInput = PlayerIOClient.Internal.PlayerIOServer.LeaderboardRankForScoreRequest;
using OneScoreAddOutput = PlayerIOClient.Internal.PlayerIOServer.LeaderboardRankForScoreResponse;
using OneScoreRefreshInput = PlayerIOClient.Internal.PlayerIOServer.EmptyMessage;
using OneScoreRefreshOutput = PlayerIOClient.Internal.Protocol.OneScoreRefreshOutput;
using SimpleConnectInput = PlayerIOClient.Internal.Protocol.AccountRegisterInput;
using SimpleConnectOutput = PlayerIOClient.Internal.Protocol.AccountRegisterOutput;
using SimpleRegisterInput = PlayerIOClient.Internal.Protocol.UserRegisterInput;
using SimpleRegisterOutput = PlayerIOClient.Internal.TestClient.RegisterResponse;
using SimpleRecoverPasswordInput = PlayerIOClient.Internal.TestClient.PingRequest;
using SimpleRecoverPasswordOutput = PlayerIOClient.Internal.TestClient.EmptyResponse;
using KongregateConnectInput = PlayerIOClient.Internal.TestClient.LoginRequest;
using KongregateConnectOutput = PlayerIOClient.Internal.TestClient.LoginResponse;
using SimpleGetCaptchaInput = PlayerIOClient.Internal.TestClient.LoadMatchmakingStatsRequest;
using FacebookOAuthConnectInput = PlayerIOClient.Internal.Serializer.FacebookOAuthConnectArgs;
using FacebookOAuthConnectOutput = PlayerIOClient.Internal.Serializer.FacebookOAuthConnectOutput;
using SteamConnectInput = PlayerIOClient.Internal.Serializer.SteamConnectArgs;
using SteamConnectOutput = PlayerIOClient.Internal.Serializer.SteamConnectOutput;
namespace PlayerIOClient.Internal
{
	public abstract partial class BackendChannel {
		#region PartnerPaySetTag — Sets the partner pay user tag that will be used when making partner pay purchases

		/// <param name="partnerId">Partner Id</param>
		public void PartnerPaySetTag(String partnerId) {
			// The number 203 selects the remote method. Both overloads of each call send the same
			// number with the same input and output types, and every pair below follows this rule.
			// If one overload's number is changed and the other is not, the blocking and callback
			// forms reach different remote methods.
			Call<PartnerPaySetTagInput, PartnerPaySetTagOutput, PlayerIOError>(
				203,
				new PartnerPaySetTagInput() {
					PartnerId = partnerId
				}
			);
		}
		/// <param name="partnerId">Partner Id</param>
		public void PartnerPaySetTag(String partnerId, Callback onSuccess, Callback<PlayerIOError> onError) {
			// If onSuccess is null, no wrapper is built and null goes to Call in its place.
			// Otherwise the wrapper drops the PartnerPaySetTagOutput, because this Callback takes
			// no arguments. The output type is still named so that Call has a reply type to work
			// with, even though neither form uses the reply.
			Call<PartnerPaySetTagInput, PartnerPaySetTagOutput, PlayerIOError>(
				203,
				new PartnerPaySetTagInput() {
					PartnerId = partnerId
				},
				onSuccess == null ? null : delegate(PartnerPaySetTagOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region NotificationsRefresh — Refreshes notification status

		/// <returns>Key-value pairs related to push notification status of the user.  If it is a new user iOS status information may be missing.</returns>
		/// <param name="lastVersion">Last known version key. Used in status information syncing.</param>
		public NotificationsRefreshOutput NotificationsRefresh(String lastVersion) {
			// The blocking form returns whatever Call returns and catches nothing. Any error Call
			// raises reaches the caller unchanged, and every blocking overload in this class
			// behaves the same way.
			return Call<NotificationsRefreshInput, NotificationsRefreshOutput, PlayerIOError>(
				213,
				new NotificationsRefreshInput() {
					LastVersion = lastVersion
				}
			);
		}
		/// <returns>Key-value pairs related to push notification status of the user.  If it is a new user iOS status information may be missing.</returns>
		/// <param name="lastVersion">Last known version key. Used in status information syncing.</param>
		public void NotificationsRefresh(String lastVersion, Callback<NotificationsRefreshOutput> onSuccess, Callback<PlayerIOError> onError) {
			// The wrapper passes the output through unchanged, so the callback receives the same
			// object the blocking overload returns. A null onSuccess becomes a null argument to
			// Call instead of a wrapper that calls null.
			Call<NotificationsRefreshInput, NotificationsRefreshOutput, PlayerIOError>(
				213,
				new NotificationsRefreshInput() {
					LastVersion = lastVersion
				},
				onSuccess == null ? null : delegate(NotificationsRefreshOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region NotificationsRegisterEndpoints — Registers push notification endpoints received on client side

		/// <returns>Key-value pairs that are modified by this operation. The version needs to be store and sent back to the server to keep the synced version integrity.  If the version key information is invalid or not existing, the whole data set is returned as an output. In case of mismatching user id, key value will be "fail" in both cases server will not perform any operation.</returns>
		/// <param name="lastVersion">Last version, minimises data transmit.</param>
		/// <param name="endpoints">Received endpoints</param>
		public NotificationsRegisterEndpointsOutput NotificationsRegisterEndpoints(String lastVersion, List<PushNotificationEndpoint> endpoints) {
			// lastVersion and endpoints are assigned as given. Call is made even when endpoints is
			// empty or null.
			return Call<NotificationsRegisterEndpointsInput, NotificationsRegisterEndpointsOutput, PlayerIOError>(
				216,
				new NotificationsRegisterEndpointsInput() {
					LastVersion = lastVersion,
					Endpoints = endpoints
				}
			);
		}
		/// <returns>Key-value pairs that are modified by this operation. The version needs to be store and sent back to the server to keep the synced version integrity.  If the version key information is invalid or not existing, the whole data set is returned as an output. In case of mismatching user id, key value will be "fail" in both cases server will not perform any operation.</returns>
		/// <param name="lastVersion">Last version, minimises data transmit.</param>
		/// <param name="endpoints">Received endpoints</param>
		public void NotificationsRegisterEndpoints(String lastVersion, List<PushNotificationEndpoint> endpoints, Callback<NotificationsRegisterEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<NotificationsRegisterEndpointsInput, NotificationsRegisterEndpointsOutput, PlayerIOError>(
				216,
				new NotificationsRegisterEndpointsInput() {
					LastVersion = lastVersion,
					Endpoints = endpoints
				},
				onSuccess == null ? null : delegate(NotificationsRegisterEndpointsOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region NotificationsSend — Sends notifications to given endpoints

		/// <param name="notifications">Notifications to be sent</param>
		public void NotificationsSend(List<PushNotificationMessage> notifications) {
			// The notifications list is sent as given and is not checked for being empty. The
			// output is discarded, so the blocking form returns nothing.
			Call<NotificationsSendInput, NotificationsSendOutput, PlayerIOError>(
				219,
				new NotificationsSendInput() {
					Notifications = notifications
				}
			);
		}
		/// <param name="notifications">Notifications to be sent</param>
		public void NotificationsSend(List<PushNotificationMessage> notifications, Callback onSuccess, Callback<PlayerIOError> onError) {
			// NotificationsSendOutput is dropped because onSuccess takes no arguments.
			Call<NotificationsSendInput, NotificationsSendOutput, PlayerIOError>(
				219,
				new NotificationsSendInput() {
					Notifications = notifications
				},
				onSuccess == null ? null : delegate(NotificationsSendOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region NotificationsToggleEndpoints — Enables or disables endpoints

		/// <returns>Key-value pairs that are modified by this operation. The version needs to be store and sent back to the server to keep the synced version integrity.  If the version key information is invalid or not existing, the whole data set is returned as an output. In case of mismatching user id, key value will be "fail" in both cases server will not perform any operation.</returns>
		/// <param name="lastVersion">Last version, minimises data transmit.</param>
		/// <param name="endpoints">Endpoints to be toggled</param>
		/// <param name="enabled">Enable or disable endpoint</param>
		public NotificationsToggleEndpointsOutput NotificationsToggleEndpoints(String lastVersion, List<PushNotificationEndpointRef> endpoints, Boolean enabled) {
			// A single Boolean applies to every endpoint in the list. One call cannot enable some
			// endpoints and disable others, so mixed changes need separate calls.
			return Call<NotificationsToggleEndpointsInput, NotificationsToggleEndpointsOutput, PlayerIOError>(
				222,
				new NotificationsToggleEndpointsInput() {
					LastVersion = lastVersion,
					Endpoints = endpoints,
					Enabled = enabled
				}
			);
		}
		/// <returns>Key-value pairs that are modified by this operation. The version needs to be store and sent back to the server to keep the synced version integrity.  If the version key information is invalid or not existing, the whole data set is returned as an output. In case of mismatching user id, key value will be "fail" in both cases server will not perform any operation.</returns>
		/// <param name="lastVersion">Last version, minimises data transmit.</param>
		/// <param name="endpoints">Endpoints to be toggled</param>
		/// <param name="enabled">Enable or disable endpoint</param>
		public void NotificationsToggleEndpoints(String lastVersion, List<PushNotificationEndpointRef> endpoints, Boolean enabled, Callback<NotificationsToggleEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Same single enabled flag for the whole list as in the blocking form.
			Call<NotificationsToggleEndpointsInput, NotificationsToggleEndpointsOutput, PlayerIOError>(
				222,
				new NotificationsToggleEndpointsInput() {
					LastVersion = lastVersion,
					Endpoints = endpoints,
					Enabled = enabled
				},
				onSuccess == null ? null : delegate(NotificationsToggleEndpointsOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region NotificationsDeleteEndpoints — Deletes endpoints

		/// <returns>Key-value pairs that are modified by this operation. The version needs to be store and sent back to the server to keep the synced version integrity.  If the version key information is invalid or not existing, the whole data set is returned as an output. In case of mismatching user id, key value will be "fail" in both cases server will not perform any operation.</returns>
		/// <param name="lastVersion">Last version, minimises data transmit.</param>
		/// <param name="endpoints">Endpoints to be removed</param>
		public NotificationsDeleteEndpointsOutput NotificationsDeleteEndpoints(String lastVersion, List<PushNotificationEndpointRef> endpoints) {
			// No check on endpoints here. An empty list still makes the remote call.
			return Call<NotificationsDeleteEndpointsInput, NotificationsDeleteEndpointsOutput, PlayerIOError>(
				225,
				new NotificationsDeleteEndpointsInput() {
					LastVersion = lastVersion,
					Endpoints = endpoints
				}
			);
		}
		/// <returns>Key-value pairs that are modified by this operation. The version needs to be store and sent back to the server to keep the synced version integrity.  If the version key information is invalid or not existing, the whole data set is returned as an output. In case of mismatching user id, key value will be "fail" in both cases server will not perform any operation.</returns>
		/// <param name="lastVersion">Last version, minimises data transmit.</param>
		/// <param name="endpoints">Endpoints to be removed</param>
		public void NotificationsDeleteEndpoints(String lastVersion, List<PushNotificationEndpointRef> endpoints, Callback<NotificationsDeleteEndpointsOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<NotificationsDeleteEndpointsInput, NotificationsDeleteEndpointsOutput, PlayerIOError>(
				225,
				new NotificationsDeleteEndpointsInput() {
					LastVersion = lastVersion,
					Endpoints = endpoints
				},
				onSuccess == null ? null : delegate(NotificationsDeleteEndpointsOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region GameRequestsSend — Sends game request to other players

		/// <param name="requestType">The request type of the game request</param>
		/// <param name="requestData">Additional data to be associated with the request.</param>
		/// <param name="requestRecipients">A list of playcodes identifying which players to send the request to.</param>
		public void GameRequestsSend(String requestType, Dictionary<String,String> requestData, List<String> requestRecipients) {
			// requestData goes through Extensions.Convert instead of being assigned directly,
			// while requestRecipients is assigned as given. The callback overload converts in the
			// same way, and the two must stay in step.
			Call<GameRequestsSendInput, GameRequestsSendOutput, PlayerIOError>(
				241,
				new GameRequestsSendInput() {
					RequestType = requestType,
					RequestData = Extensions.Convert(requestData),
					RequestRecipients = requestRecipients
				}
			);
		}
		/// <param name="requestType">The request type of the game request</param>
		/// <param name="requestData">Additional data to be associated with the request.</param>
		/// <param name="requestRecipients">A list of playcodes identifying which players to send the request to.</param>
		public void GameRequestsSend(String requestType, Dictionary<String,String> requestData, List<String> requestRecipients, Callback onSuccess, Callback<PlayerIOError> onError) {
			// As in the blocking form, requestData is converted and the other fields are assigned
			// directly. The GameRequestsSendOutput is discarded because onSuccess takes no
			// arguments.
			Call<GameRequestsSendInput, GameRequestsSendOutput, PlayerIOError>(
				241,
				new GameRequestsSendInput() {
					RequestType = requestType,
					RequestData = Extensions.Convert(requestData),
					RequestRecipients = requestRecipients
				},
				onSuccess == null ? null : delegate(GameRequestsSendOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region GameRequestsRefresh — Retrieves game requests with given playcodes

		/// <param name="playCodes">List of playcodes to get the requests for.</param>
		public GameRequestsRefreshOutput GameRequestsRefresh(List<String> playCodes) {
			// The whole GameRequestsRefreshOutput is returned. playCodes is sent without a null or
			// empty check.
			return Call<GameRequestsRefreshInput, GameRequestsRefreshOutput, PlayerIOError>(
				244,
				new GameRequestsRefreshInput() {
					PlayCodes = playCodes
				}
			);
		}
		/// <param name="playCodes">List of playcodes to get the requests for.</param>
		public void GameRequestsRefresh(List<String> playCodes, Callback<GameRequestsRefreshOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<GameRequestsRefreshInput, GameRequestsRefreshOutput, PlayerIOError>(
				244,
				new GameRequestsRefreshInput() {
					PlayCodes = playCodes
				},
				onSuccess == null ? null : delegate(GameRequestsRefreshOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region GameRequestsDelete — Deletes game requests with given ids.

		/// <param name="requestIds">Request ids to be deleted.</param>
		public GameRequestsDeleteOutput GameRequestsDelete(List<String> requestIds) {
			// Unlike GameRequestsSend, this returns its full output, so callers can inspect the
			// server's reply.
			return Call<GameRequestsDeleteInput, GameRequestsDeleteOutput, PlayerIOError>(
				247,
				new GameRequestsDeleteInput() {
					RequestIds = requestIds
				}
			);
		}
		/// <param name="requestIds">Request ids to be deleted.</param>
		public void GameRequestsDelete(List<String> requestIds, Callback<GameRequestsDeleteOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<GameRequestsDeleteInput, GameRequestsDeleteOutput, PlayerIOError>(
				247,
				new GameRequestsDeleteInput() {
					RequestIds = requestIds
				},
				onSuccess == null ? null : delegate(GameRequestsDeleteOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region AchievementsRefresh — Retrieves achievements from the server

		/// <returns>The achievements that has changed since the client supplied version.  The lastRefreshedVersion needs to be store and sent back to the server to to keep the achievement versioning working.</returns>
		/// <param name="lastVersion">Last Refreshed Achievements Version</param>
		public AchievementsRefreshOutput AchievementsRefresh(String lastVersion) {
			return Call<AchievementsRefreshInput, AchievementsRefreshOutput, PlayerIOError>(
				271,
				new AchievementsRefreshInput() {
					LastVersion = lastVersion
				}
			);
		}
		/// <returns>The achievements that has changed since the client supplied version.  The lastRefreshedVersion needs to be store and sent back to the server to to keep the achievement versioning working.</returns>
		/// <param name="lastVersion">Last Refreshed Achievements Version</param>
		public void AchievementsRefresh(String lastVersion, Callback<AchievementsRefreshOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<AchievementsRefreshInput, AchievementsRefreshOutput, PlayerIOError>(
				271,
				new AchievementsRefreshInput() {
					LastVersion = lastVersion
				},
				onSuccess == null ? null : delegate(AchievementsRefreshOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region AchievementsLoad — Retrieves player achievements from the server

		/// <returns>The player achievements.</returns>
		/// <param name="userIds">The user ids to load the achievements for. Only allowed by secure connections</param>
		public List<PlayerAchievement> AchievementsLoad(List<String> userIds) {
			// Only the Achievements list is handed back. Any other member of
			// AchievementsLoadOutput is dropped, and the callback overload unwraps the same field
			// so both forms return the same value.
			AchievementsLoadOutput output = Call<AchievementsLoadInput, AchievementsLoadOutput, PlayerIOError>(
				274,
				new AchievementsLoadInput() {
					UserIds = userIds
				}
			);
			return output.UserAchievements;
		}
		/// <returns>The player achievements.</returns>
		/// <param name="userIds">The user ids to load the achievements for. Only allowed by secure connections</param>
		public void AchievementsLoad(List<String> userIds, Callback<List<PlayerAchievement>> onSuccess, Callback<PlayerIOError> onError) {
			// The wrapper reads o.Achievements, matching the blocking form. If this field is
			// changed in one overload, it has to be changed in the other.
			Call<AchievementsLoadInput, AchievementsLoadOutput, PlayerIOError>(
				274,
				new AchievementsLoadInput() {
					UserIds = userIds
				},
				onSuccess == null ? null : delegate(AchievementsLoadOutput o) { onSuccess(o.UserAchievements); },
				onError
			);
		}
		#endregion
		#region AchievementsProgressSet — Sets the player progress value for the specified achievement

		/// <returns>The status of the achievement</returns>
		/// <param name="achievementId">Id of the achievement to set the progress</param>
		/// <param name="progress">Progress value to set</param>
		public AchievementsProgressSetOutput AchievementsProgressSet(String achievementId, Int32 progress) {
			// progress is sent unchecked. Zero and negative values reach the server, which decides
			// how to treat them.
			return Call<AchievementsProgressSetInput, AchievementsProgressSetOutput, PlayerIOError>(
				277,
				new AchievementsProgressSetInput() {
					AchievementId = achievementId,
					Progress = progress
				}
			);
		}
		/// <returns>The status of the achievement</returns>
		/// <param name="achievementId">Id of the achievement to set the progress</param>
		/// <param name="progress">Progress value to set</param>
		public void AchievementsProgressSet(String achievementId, Int32 progress, Callback<AchievementsProgressSetOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<AchievementsProgressSetInput, AchievementsProgressSetOutput, PlayerIOError>(
				277,
				new AchievementsProgressSetInput() {
					AchievementId = achievementId,
					Progress = progress
				},
				onSuccess == null ? null : delegate(AchievementsProgressSetOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region AchievementsProgressAdd — Adds to the player progress value for the specified achievement

		/// <returns>The status of the achievement</returns>
		/// <param name="achievementId">Id of the achievement to add progress to</param>
		/// <param name="progressDelta">Progress value to add</param>
		public AchievementsProgressAddOutput AchievementsProgressAdd(String achievementId, Int32 progressDelta) {
			// progressDelta is added to the stored progress, not assigned. For example, progress 5
			// with a delta of 3 gives 8. Zero or negative deltas are not rejected here and go to
			// the server as given.
			return Call<AchievementsProgressAddInput, AchievementsProgressAddOutput, PlayerIOError>(
				280,
				new AchievementsProgressAddInput() {
					AchievementId = achievementId,
					ProgressDelta = progressDelta
				}
			);
		}
		/// <returns>The status of the achievement</returns>
		/// <param name="achievementId">Id of the achievement to add progress to</param>
		/// <param name="progressDelta">Progress value to add</param>
		public void AchievementsProgressAdd(String achievementId, Int32 progressDelta, Callback<AchievementsProgressAddOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<AchievementsProgressAddInput, AchievementsProgressAddOutput, PlayerIOError>(
				280,
				new AchievementsProgressAddInput() {
					AchievementId = achievementId,
					ProgressDelta = progressDelta
				},
				onSuccess == null ? null : delegate(AchievementsProgressAddOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region AchievementsProgressMax — Sets the player progress value to the max between current value and the specified one

		/// <returns>The status of the achievement</returns>
		/// <param name="achievementId">Id of the achievement to set the progress</param>
		/// <param name="progress">Progress value to set</param>
		public AchievementsProgressMaxOutput AchievementsProgressMax(String achievementId, Int32 progress) {
			// The region title says the stored progress becomes the larger of the current value
			// and progress. For example, current 7 with progress 4 stays 7, while current 7 with
			// progress 10 becomes 10.
			return Call<AchievementsProgressMaxInput, AchievementsProgressMaxOutput, PlayerIOError>(
				283,
				new AchievementsProgressMaxInput() {
					AchievementId = achievementId,
					Progress = progress
				}
			);
		}
		/// <returns>The status of the achievement</returns>
		/// <param name="achievementId">Id of the achievement to set the progress</param>
		/// <param name="progress">Progress value to set</param>
		public void AchievementsProgressMax(String achievementId, Int32 progress, Callback<AchievementsProgressMaxOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<AchievementsProgressMaxInput, AchievementsProgressMaxOutput, PlayerIOError>(
				283,
				new AchievementsProgressMaxInput() {
					AchievementId = achievementId,
					Progress = progress
				},
				onSuccess == null ? null : delegate(AchievementsProgressMaxOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region AchievementsProgressComplete — Completes the achievement

		/// <returns>The status of the achievement</returns>
		/// <param name="achievementId">Id of the achievement to set the progress</param>
		public AchievementsProgressCompleteOutput AchievementsProgressComplete(String achievementId) {
			// Completion sends only the achievement id and no progress value, unlike the Set, Add
			// and Max calls above.
			return Call<AchievementsProgressCompleteInput, AchievementsProgressCompleteOutput, PlayerIOError>(
				286,
				new AchievementsProgressCompleteInput() {
					AchievementId = achievementId
				}
			);
		}
		/// <returns>The status of the achievement</returns>
		/// <param name="achievementId">Id of the achievement to set the progress</param>
		public void AchievementsProgressComplete(String achievementId, Callback<AchievementsProgressCompleteOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<AchievementsProgressCompleteInput, AchievementsProgressCompleteOutput, PlayerIOError>(
				286,
				new AchievementsProgressCompleteInput() {
					AchievementId = achievementId
				},
				onSuccess == null ? null : delegate(AchievementsProgressCompleteOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region PlayerInsightRefresh — Retrieves the player insight state for the connected user.

		/// <summary>
		/// The input has no fields, so the server can only identify the user through the connection
		/// the endpoint already holds. Only State is returned.
		/// </summary>
		public PlayerInsightState PlayerInsightRefresh() {
			PlayerInsightRefreshOutput o = Call<PlayerInsightRefreshInput, PlayerInsightRefreshOutput, PlayerIOError>(
				301,
				new PlayerInsightRefreshInput()
			);
			return o.State;
		}
		/// <summary>
		/// The callback gets o.State, the same value the blocking overload returns.
		/// </summary>
		public void PlayerInsightRefresh(Callback<PlayerInsightState> onSuccess, Callback<PlayerIOError> onError) {
			Call<PlayerInsightRefreshInput, PlayerInsightRefreshOutput, PlayerIOError>(
				301,
				new PlayerInsightRefreshInput(),
				onSuccess == null ? null : delegate(PlayerInsightRefreshOutput o) { onSuccess(o.State); },
				onError
			);
		}
		#endregion
		#region PlayerInsightSetSegments — Set a value for the connected user's player insight segment.

		/// <returns>The current state after the set segments operation.</returns>
		public PlayerInsightState PlayerInsightSetSegments(List<String> segments) {
			// segments is sent as given, with no null or empty check. Only the State from the
			// output is returned.
			PlayerInsightSetSegmentsOutput output = Call<PlayerInsightSetSegmentsInput, PlayerInsightSetSegmentsOutput, PlayerIOError>(
				304,
				new PlayerInsightSetSegmentsInput() {
					Segments = segments
				}
			);
			return output.State;
		}
		/// <returns>The current state after the set segments operation.</returns>
		public void PlayerInsightSetSegments(List<String> segments, Callback<PlayerInsightState> onSuccess, Callback<PlayerIOError> onError) {
			// As in the blocking form, only State reaches the callback.
			Call<PlayerInsightSetSegmentsInput, PlayerInsightSetSegmentsOutput, PlayerIOError>(
				304,
				new PlayerInsightSetSegmentsInput() {
					Segments = segments
				},
				onSuccess == null ? null : delegate(PlayerInsightSetSegmentsOutput o) { onSuccess(o.State); },
				onError
			);
		}
		#endregion
		#region PlayerInsightTrackInvitedBy — Tracks that the connected user have been invited by another user.

		/// <param name="invitingUserId">UserId of the inviting user.</param>
		/// <param name="invitationChannel">Type of optional invitation channel.</param>
		public void PlayerInsightTrackInvitedBy(String invitingUserId, String invitationChannel) {
			// The docs call invitationChannel optional. It is assigned as given, so a null value
			// is sent as null.
			Call<PlayerInsightTrackInvitedByInput, PlayerInsightTrackInvitedByOutput, PlayerIOError>(
				307,
				new PlayerInsightTrackInvitedByInput() {
					InvitingUserId = invitingUserId,
					InvitationChannel = invitationChannel
				}
			);
		}
		/// <param name="invitingUserId">UserId of the inviting user.</param>
		/// <param name="invitationChannel">Type of optional invitation channel.</param>
		public void PlayerInsightTrackInvitedBy(String invitingUserId, String invitationChannel, Callback onSuccess, Callback<PlayerIOError> onError) {
			Call<PlayerInsightTrackInvitedByInput, PlayerInsightTrackInvitedByOutput, PlayerIOError>(
				307,
				new PlayerInsightTrackInvitedByInput() {
					InvitingUserId = invitingUserId,
					InvitationChannel = invitationChannel
				},
				onSuccess == null ? null : delegate(PlayerInsightTrackInvitedByOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region PlayerInsightTrackEvents — Tracks arbitrary events being triggered by the connected user. There are no restrictions to what type og events being tracked currently.

		/// <param name="events">Client events to track.</param>
		public void PlayerInsightTrackEvents(List<PlayerInsightEvent> events) {
			// The whole events list goes out in a single call. An empty or null list is not
			// filtered here, so the call is still made.
			Call<PlayerInsightTrackEventsInput, PlayerInsightTrackEventsOutput, PlayerIOError>(
				311,
				new PlayerInsightTrackEventsInput() {
					Events = events
				}
			);
		}
		/// <param name="events">Client events to track.</param>
		public void PlayerInsightTrackEvents(List<PlayerInsightEvent> events, Callback onSuccess, Callback<PlayerIOError> onError) {
			Call<PlayerInsightTrackEventsInput, PlayerInsightTrackEventsOutput, PlayerIOError>(
				311,
				new PlayerInsightTrackEventsInput() {
					Events = events
				},
				onSuccess == null ? null : delegate(PlayerInsightTrackEventsOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region PlayerInsightTrackExternalPayment — Tracks external payments being made by the connected user in non-standard currencies.

		/// <param name="currency">The currency being used in the external payment.</param>
		/// <param name="amount">The amount of the currency being paid in the external payment.</param>
		public void PlayerInsightTrackExternalPayment(String currency, Int32 amount) {
			// amount is an Int32 with no sign or range check, and currency is not validated here.
			// Both values go to the server as given.
			Call<PlayerInsightTrackExternalPaymentInput, PlayerInsightTrackExternalPaymentOutput, PlayerIOError>(
				314,
				new PlayerInsightTrackExternalPaymentInput() {
					Currency = currency,
					Amount = amount
				}
			);
		}
		/// <param name="currency">The currency being used in the external payment.</param>
		/// <param name="amount">The amount of the currency being paid in the external payment.</param>
		public void PlayerInsightTrackExternalPayment(String currency, Int32 amount, Callback onSuccess, Callback<PlayerIOError> onError) {
			Call<PlayerInsightTrackExternalPaymentInput, PlayerInsightTrackExternalPaymentOutput, PlayerIOError>(
				314,
				new PlayerInsightTrackExternalPaymentInput() {
					Currency = currency,
					Amount = amount
				},
				onSuccess == null ? null : delegate(PlayerInsightTrackExternalPaymentOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region PlayerInsightSessionKeepAlive — Refreshes the server-side insight session keeping the session state alive.

		/// <summary>
		/// There is no input data and nothing is returned. The call only reports success or
		/// failure.
		/// </summary>
		public void PlayerInsightSessionKeepAlive() {
			Call<PlayerInsightSessionKeepAliveInput, PlayerInsightSessionKeepAliveOutput, PlayerIOError>(
				317,
				new PlayerInsightSessionKeepAliveInput()
			);
		}
		/// <summary>
		/// The keep-alive output is discarded because onSuccess takes no arguments.
		/// </summary>
		public void PlayerInsightSessionKeepAlive(Callback onSuccess, Callback<PlayerIOError> onError) {
			Call<PlayerInsightSessionKeepAliveInput, PlayerInsightSessionKeepAliveOutput, PlayerIOError>(
				317,
				new PlayerInsightSessionKeepAliveInput(),
				onSuccess == null ? null : delegate(PlayerInsightSessionKeepAliveOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region PlayerInsightSessionStop — Forces the server-side insight session to immediately stop keeping track durations.

		/// <summary>
		/// There is no input data and nothing is returned. The call tells the server to stop the
		/// session.
		/// </summary>
		public void PlayerInsightSessionStop() {
			Call<PlayerInsightSessionStopInput, PlayerInsightSessionStopOutput, PlayerIOError>(
				320,
				new PlayerInsightSessionStopInput()
			);
		}
		/// <summary>
		/// The stop output is discarded because onSuccess takes no arguments.
		/// </summary>
		public void PlayerInsightSessionStop(Callback onSuccess, Callback<PlayerIOError> onError) {
			Call<PlayerInsightSessionStopInput, PlayerInsightSessionStopOutput, PlayerIOError>(
				320,
				new PlayerInsightSessionStopInput(),
				onSuccess == null ? null : delegate(PlayerInsightSessionStopOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region OneScoreLoad — Loads the scores of specified users

		/// <summary>
		/// Only the Scores list is returned. userIds is sent as given, with no null or empty check.
		/// </summary>
		public List<PlayerOneScore> OneScoreLoad(List<String> userIds) {
			OneScoreLoadOutput output = Call<OneScoreLoadInput, OneScoreLoadOutput, PlayerIOError>(
				351,
				new OneScoreLoadInput() {
					UserIds = userIds
				}
			);
			return output.OneScores;
		}
		/// <summary>
		/// The callback receives o.Scores, matching the blocking form.
		/// </summary>
		public void OneScoreLoad(List<String> userIds, Callback<List<PlayerOneScore>> onSuccess, Callback<PlayerIOError> onError) {
			Call<OneScoreLoadInput, OneScoreLoadOutput, PlayerIOError>(
				351,
				new OneScoreLoadInput() {
					UserIds = userIds
				},
				onSuccess == null ? null : delegate(OneScoreLoadOutput o) { onSuccess(o.OneScores); },
				onError
			);
		}
		#endregion
		#region OneScoreSet — Sets the player's score

		/// <summary>
		/// score is sent unchecked, so zero and negative values reach the server. Only NewScore is
		/// returned; the rest of OneScoreSetOutput is not exposed.
		/// </summary>
		public PlayerOneScore OneScoreSet(Int32 score) {
			OneScoreSetOutput output = Call<OneScoreSetInput, OneScoreSetOutput, PlayerIOError>(
				354,
				new OneScoreSetInput() {
					Score = score
				}
			);
			return output.OneScore;
		}
		/// <summary>
		/// The callback receives NewScore alone, the same value the blocking form returns.
		/// </summary>
		public void OneScoreSet(Int32 score, Callback<PlayerOneScore> onSuccess, Callback<PlayerIOError> onError) {
			Call<OneScoreSetInput, OneScoreSetOutput, PlayerIOError>(
				354,
				new OneScoreSetInput() {
					Score = score
				},
				onSuccess == null ? null : delegate(OneScoreSetOutput o) { onSuccess(o.OneScore); },
				onError
			);
		}
		#endregion
		#region OneScoreAdd — Increases the player's score by the specified value

		/// <summary>
		/// Despite its name, score is an increment, not a new total. For example, a stored score of
		/// 100 with score 25 comes back as a NewScore of 125. No sign check is made, so a negative
		/// value is sent as is.
		/// </summary>
		public PlayerOneScore OneScoreAdd(Int32 score) {
			OneScoreAddOutput output = Call<OneScoreAddInput, OneScoreAddOutput, PlayerIOError>(
				357,
				new OneScoreAddInput() {
					Score = score
				}
			);
			return output.OneScore;
		}
		/// <summary>
		/// Same increment meaning as the blocking form. The callback gets only NewScore, not the
		/// whole OneScoreAddOutput.
		/// </summary>
		public void OneScoreAdd(Int32 score, Callback<PlayerOneScore> onSuccess, Callback<PlayerIOError> onError) {
			Call<OneScoreAddInput, OneScoreAddOutput, PlayerIOError>(
				357,
				new OneScoreAddInput() {
					Score = score
				},
				onSuccess == null ? null : delegate(OneScoreAddOutput o) { onSuccess(o.OneScore); },
				onError
			);
		}
		#endregion
		#region OneScoreRefresh — Refreshes the player's score

		/// <summary>
		/// The input is empty, and only CurrentScore is handed back.
		/// </summary>
		public PlayerOneScore OneScoreRefresh() {
			OneScoreRefreshOutput output = Call<OneScoreRefreshInput, OneScoreRefreshOutput, PlayerIOError>(
				360,
				new OneScoreRefreshInput()
			);
			return output.OneScore;
		}
		/// <summary>
		/// The callback receives CurrentScore, matching the blocking form.
		/// </summary>
		public void OneScoreRefresh(Callback<PlayerOneScore> onSuccess, Callback<PlayerIOError> onError) {
			Call<OneScoreRefreshInput, OneScoreRefreshOutput, PlayerIOError>(
				360,
				new OneScoreRefreshInput(),
				onSuccess == null ? null : delegate(OneScoreRefreshOutput o) { onSuccess(o.OneScore); },
				onError
			);
		}
		#endregion
		#region SimpleConnect — Performs handshake and connects to a game server endpoint with the given login credentials.

		/// <param name="gameId">The game id to connect to.</param>
		/// <param name="usernameOrEmail">Username or email credential.</param>
		/// <param name="password">Password credential.</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public SimpleConnectOutput SimpleConnect(String gameId, String usernameOrEmail, String password, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo) {
			// clientInfo is converted through Extensions.Convert, but playerInsightSegments is
			// assigned directly. The whole SimpleConnectOutput is returned, not a single field.
			return Call<SimpleConnectInput, SimpleConnectOutput, PlayerIOError>(
				400,
				new SimpleConnectInput() {
					GameId = gameId,
					UsernameOrEmail = usernameOrEmail,
					Password = password,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				}
			);
		}
		/// <param name="gameId">The game id to connect to.</param>
		/// <param name="usernameOrEmail">Username or email credential.</param>
		/// <param name="password">Password credential.</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public void SimpleConnect(String gameId, String usernameOrEmail, String password, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo, Callback<SimpleConnectOutput> onSuccess, Callback<PlayerIOError> onError) {
			// This builds the same input as the blocking form. The callback receives the whole
			// SimpleConnectOutput.
			Call<SimpleConnectInput, SimpleConnectOutput, PlayerIOError>(
				400,
				new SimpleConnectInput() {
					GameId = gameId,
					UsernameOrEmail = usernameOrEmail,
					Password = password,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				},
				onSuccess == null ? null : delegate(SimpleConnectOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region SimpleRegister — Performs handshake and registers a new user and then validates the credentials to connect to the game server endpoint

		/// <param name="gameId">The game id to connect to.</param>
		/// <param name="username">The username - must be between 1 and 24 characters and only contain the letters a-z and numbers.</param>
		/// <param name="password">The password must be at least 6 characters long.</param>
		/// <param name="email">The email this user can be contacted by.</param>
		/// <param name="captchaKey">The name of the captcha to verify against.</param>
		/// <param name="captchaValue">The users response to the captcha.</param>
		/// <param name="extraData">Additional data associated with the user.</param>
		/// <param name="partnerId">Parnter id.</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public SimpleRegisterOutput SimpleRegister(String gameId, String username, String password, String email, String captchaKey, String captchaValue, Dictionary<String,String> extraData, String partnerId, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo) {
			// Registration is the only call here whose error type is PlayerIORegistrationError
			// instead of PlayerIOError, so its failures carry that type. The callback overload
			// below must name the same third type argument, or the two forms would report failures
			// differently.
			SimpleRegisterOutput output = Call<SimpleRegisterInput, SimpleRegisterOutput, PlayerIORegistrationError>(
				403,
				new SimpleRegisterInput() {
					GameId = gameId,
					Username = username,
					Password = password,
					Email = email,
					CaptchaKey = captchaKey,
					CaptchaValue = captchaValue,
					ExtraData = Extensions.Convert(extraData),
					PartnerId = partnerId,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				}
			);
			// The username and password rules stated in the parameter docs are not checked in this
			// method. Whatever is passed is sent as is.
			return output;
		}
		/// <param name="gameId">The game id to connect to.</param>
		/// <param name="username">The username - must be between 1 and 24 characters and only contain the letters a-z and numbers.</param>
		/// <param name="password">The password must be at least 6 characters long.</param>
		/// <param name="email">The email this user can be contacted by.</param>
		/// <param name="captchaKey">The name of the captcha to verify against.</param>
		/// <param name="captchaValue">The users response to the captcha.</param>
		/// <param name="extraData">Additional data associated with the user.</param>
		/// <param name="partnerId">Parnter id.</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public void SimpleRegister(String gameId, String username, String password, String email, String captchaKey, String captchaValue, Dictionary<String,String> extraData, String partnerId, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo, Callback<SimpleRegisterOutput> onSuccess, Callback<PlayerIORegistrationError> onError) {
			// onError takes PlayerIORegistrationError, matching the third type argument of Call,
			// so a handler written for PlayerIOError cannot be passed here. Keep this signature
			// and the Call type arguments in step.
			Call<SimpleRegisterInput, SimpleRegisterOutput, PlayerIORegistrationError>(
				403,
				new SimpleRegisterInput() {
					GameId = gameId,
					Username = username,
					Password = password,
					Email = email,
					CaptchaKey = captchaKey,
					CaptchaValue = captchaValue,
					ExtraData = Extensions.Convert(extraData),
					PartnerId = partnerId,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				},
				onSuccess == null ? null : delegate(SimpleRegisterOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region SimpleRecoverPassword — Recovers the password of username if it has a valid email

		/// <param name="gameId">The gameId the user resides in.</param>
		/// <param name="usernameOrEmail">Username or email of the recovering account.</param>
		public void SimpleRecoverPassword(String gameId, String usernameOrEmail) {
			// Nothing is returned. Success only means Call completed; the recovery output is
			// ignored.
			Call<SimpleRecoverPasswordInput, SimpleRecoverPasswordOutput, PlayerIOError>(
				406,
				new SimpleRecoverPasswordInput() {
					GameId = gameId,
					UsernameOrEmail = usernameOrEmail
				}
			);
		}
		/// <param name="gameId">The gameId the user resides in.</param>
		/// <param name="usernameOrEmail">Username or email of the recovering account.</param>
		public void SimpleRecoverPassword(String gameId, String usernameOrEmail, Callback onSuccess, Callback<PlayerIOError> onError) {
			// SimpleRecoverPasswordOutput is dropped because onSuccess takes no arguments.
			Call<SimpleRecoverPasswordInput, SimpleRecoverPasswordOutput, PlayerIOError>(
				406,
				new SimpleRecoverPasswordInput() {
					GameId = gameId,
					UsernameOrEmail = usernameOrEmail
				},
				onSuccess == null ? null : delegate(SimpleRecoverPasswordOutput o) { onSuccess(); },
				onError
			);
		}
		#endregion
		#region KongregateConnect — Performs handshake and connects and/or registers a new user to a game server endpoint.

		/// <param name="gameId">The gameId the user resides in.</param>
		/// <param name="userId">The Kongregate userId.</param>
		/// <param name="gameAuthToken">Kongregate game-auth-token.</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public KongregateConnectOutput KongregateConnect(String gameId, String userId, String gameAuthToken, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo) {
			// userId and gameAuthToken are sent as given. clientInfo is converted like the other
			// connect calls.
			return Call<KongregateConnectInput, KongregateConnectOutput, PlayerIOError>(
				412,
				new KongregateConnectInput() {
					GameId = gameId,
					UserId = userId,
					GameAuthToken = gameAuthToken,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				}
			);
		}
		/// <param name="gameId">The gameId the user resides in.</param>
		/// <param name="userId">The Kongregate userId.</param>
		/// <param name="gameAuthToken">Kongregate game-auth-token.</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public void KongregateConnect(String gameId, String userId, String gameAuthToken, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo, Callback<KongregateConnectOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<KongregateConnectInput, KongregateConnectOutput, PlayerIOError>(
				412,
				new KongregateConnectInput() {
					GameId = gameId,
					UserId = userId,
					GameAuthToken = gameAuthToken,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				},
				onSuccess == null ? null : delegate(KongregateConnectOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region SimpleGetCaptcha — Gets a new captcha to be used in the simpleRegister method.

		/// <param name="gameId">The game id to get the captcha for.</param>
		/// <param name="width">Max width of the captcha image.</param>
		/// <param name="height">Max height of the captcha image.</param>
		public Serializer.CaptchaOutput SimpleGetCaptcha(String gameId, Int32 width, Int32 height) {
			// The docs describe width and height as maximum sizes. Neither is range checked here,
			// so zero or negative values are sent unchanged.
			return Call<SimpleGetCaptchaInput, Serializer.CaptchaOutput, PlayerIOError>(
				415,
				new SimpleGetCaptchaInput() {
					GameId = gameId,
					Width = width,
					Height = height
				}
			);
		}
		/// <param name="gameId">The game id to get the captcha for.</param>
		/// <param name="width">Max width of the captcha image.</param>
		/// <param name="height">Max height of the captcha image.</param>
		public void SimpleGetCaptcha(String gameId, Int32 width, Int32 height, Callback<Serializer.CaptchaOutput> onSuccess, Callback<PlayerIOError> onError) {
			// Same unchecked width and height as the blocking form. The callback receives the
			// whole Serializer.CaptchaOutput.
			Call<SimpleGetCaptchaInput, Serializer.CaptchaOutput, PlayerIOError>(
				415,
				new SimpleGetCaptchaInput() {
					GameId = gameId,
					Width = width,
					Height = height
				},
				onSuccess == null ? null : delegate(Serializer.CaptchaOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region FacebookOAuthConnect — Performs handshake and connects and/or registers a new user to a game server endpoint.

		/// <param name="gameId">The game id to connect to.</param>
		/// <param name="accessToken">The Facebook generated access token.</param>
		/// <param name="partnerId">Partner Id</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public FacebookOAuthConnectOutput FacebookOAuthConnect(String gameId, String accessToken, String partnerId, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo) {
			// partnerId is sent alongside the access token. clientInfo is converted with
			// Extensions.Convert and the segments are assigned directly.
			return Call<FacebookOAuthConnectInput, FacebookOAuthConnectOutput, PlayerIOError>(
				418,
				new FacebookOAuthConnectInput() {
					GameId = gameId,
					AccessToken = accessToken,
					PartnerId = partnerId,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				}
			);
		}
		/// <param name="gameId">The game id to connect to.</param>
		/// <param name="accessToken">The Facebook generated access token.</param>
		/// <param name="partnerId">Partner Id</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public void FacebookOAuthConnect(String gameId, String accessToken, String partnerId, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo, Callback<FacebookOAuthConnectOutput> onSuccess, Callback<PlayerIOError> onError) {
			Call<FacebookOAuthConnectInput, FacebookOAuthConnectOutput, PlayerIOError>(
				418,
				new FacebookOAuthConnectInput() {
					GameId = gameId,
					AccessToken = accessToken,
					PartnerId = partnerId,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				},
				onSuccess == null ? null : delegate(FacebookOAuthConnectOutput o) { onSuccess(o); },
				onError
			);
		}
		#endregion
		#region SteamConnect — Performs handshake and connects and/or registers a new user to a game server endpoint.

		/// <param name="gameId">The gameId the user resides in.</param>
		/// <param name="steamAppId">Steam AppId.</param>
		/// <param name="steamSessionTicket">Steam session ticket.</param>
		/// <param name="playerInsightSegments">Player Insight segments to set among the connection</param>
		/// <param name="clientAPI">The string identifying the client API and version being used. E.g 'iOS 3.0.1'</param>
		/// <param name="clientInfo">A dictionary identifying the client device and/or platform.</param>
		public SteamConnectOutput SteamConnect(String gameId, String steamAppId, String steamSessionTicket, List<String> playerInsightSegments, String clientAPI, Dictionary<String,String> clientInfo) {
			// steamAppId and steamSessionTicket are both strings and are sent unchanged.
			// clientInfo is converted like the other connect calls.
			return Call<SteamConnectInput, SteamConnectOutput, PlayerIOError>(
				421,
				new SteamConnectInput() {
					GameId = gameId,
					SteamAppId = steamAppId,
					SteamSessionTicket = steamSessionTicket,
					PlayerInsightSegments = playerInsightSegments,
					ClientAPI = clientAPI,
					ClientInfo = Extensions.Convert(clientInfo)
				}
			);
		}
		#endregion
	}
}
