using System;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Api
{
    public class UserApiEvents
    {
        #region Events

        /// <summary>
        /// Occurs after the AnswerSurvey API call is completed with a response.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnAnswerSurvey;

        /// <summary>
        /// Occurs when the AnswerSurvey API call fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorAnswerSurvey;

        internal void ExecuteOnAnswerSurvey(UserApi.AnswerSurveyApiResponse apiResponse)
        {
            OnAnswerSurvey?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorAnswerSurvey(Exception exception)
        {
            OnErrorAnswerSurvey?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the GetCurrentUser API call is completed with a response.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetCurrentUser;

        /// <summary>
        /// Occurs when the GetCurrentUser API call fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetCurrentUser;

        internal void ExecuteOnGetCurrentUser(UserApi.GetCurrentUserApiResponse apiResponse)
        {
            OnGetCurrentUser?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetCurrentUser(Exception exception)
        {
            OnErrorGetCurrentUser?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the GetPublicUserInfo API call is completed with a response.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetPublicUserInfo;

        /// <summary>
        /// Occurs when the GetPublicUserInfo API call fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetPublicUserInfo;

        internal void ExecuteOnGetPublicUserInfo(UserApi.GetPublicUserInfoApiResponse apiResponse)
        {
            OnGetPublicUserInfo?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetPublicUserInfo(Exception exception)
        {
            OnErrorGetPublicUserInfo?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the GetSignupStatus API call is completed with a response.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetSignupStatus;

        /// <summary>
        /// Occurs when the GetSignupStatus API call fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetSignupStatus;

        internal void ExecuteOnGetSignupStatus(UserApi.GetSignupStatusApiResponse apiResponse)
        {
            OnGetSignupStatus?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetSignupStatus(Exception exception)
        {
            OnErrorGetSignupStatus?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the GetSurveyStatus API call is completed with a response.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetSurveyStatus;

        /// <summary>
        /// Occurs when the GetSurveyStatus API call fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetSurveyStatus;

        internal void ExecuteOnGetSurveyStatus(UserApi.GetSurveyStatusApiResponse apiResponse)
        {
            OnGetSurveyStatus?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetSurveyStatus(Exception exception)
        {
            OnErrorGetSurveyStatus?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the SignUpForAlpha API call is completed with a response.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnSignUpForAlpha;

        /// <summary>
        /// Occurs when the SignUpForAlpha API call fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorSignUpForAlpha;

        internal void ExecuteOnSignUpForAlpha(UserApi.SignUpForAlphaApiResponse apiResponse)
        {
            OnSignUpForAlpha?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSignUpForAlpha(Exception exception)
        {
            OnErrorSignUpForAlpha?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Occurs after the UpdateUserProfile API call is completed with a response.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnUpdateUserProfile;

        /// <summary>
        /// Occurs when the UpdateUserProfile API call fails.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorUpdateUserProfile;

        internal void ExecuteOnUpdateUserProfile(UserApi.UpdateUserProfileApiResponse apiResponse)
        {
            OnUpdateUserProfile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorUpdateUserProfile(Exception exception)
        {
            OnErrorUpdateUserProfile?.Invoke(this, new ExceptionEventArgs(exception));
        }
        #endregion
    }
}
