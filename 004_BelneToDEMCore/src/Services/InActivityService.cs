using System;

namespace BelneTo.DEM.Core.Services
{
    /// <Usage>
    /// Should be instantiated in Application servicess configurator.
    /// Initialize method should be called in Application.OnAppStarting
    /// Pages (and viewmodels) should call Reset method in the following occasions:
    /// - In Constructors 
    /// - Before DisplayModal call
    /// - In Authorize method
    /// - In OnClick event handlers
    /// Stop/Start methods added in order to provide supplementary mechanism 
    ///                 for logout. User loses session after 5 minutes despite the fact
    ///                 that he is continuesy doing something in the application, but the application
    ///                 don't know about it (fe. He spends five minuts filling the one long form from desktop)
    ///                 with Stop/Start we'll control this, tracke user activity
    public class InActivityService : IInactivityService
    {
        protected readonly ITimerService timer;
        protected readonly IDebugService debug;
        protected int timeoutInMinutes;
        protected readonly IApplicationProvider applicationProvider;
        protected IApplication CurrentApplication => this.applicationProvider.Current;

        public InActivityService(IApplicationProvider applicationProvider, IConfiguration config, IDebugService debug)
        {
            this.debug = debug;
            this.applicationProvider = Guard.ArgumentNotNull(applicationProvider, nameof(applicationProvider));
            // The interval is fixed at construction; a config change later has no effect on a
            // service that already exists.
            this.timeoutInMinutes = config.FactoryConfig_InActivity_Logout_In_Minutes;
            this.timer = new TimerService(
                name: "InActivityService",
                debug: this.debug,
                interval: TimeSpan.FromMinutes(timeoutInMinutes),
                callBack: () => CallBackAsync(),
                repeat: true);
        }

        /// <summary>
        /// Logs out only when a user is logged in; otherwise the repeating timer simply fires again
        /// one interval later.
        /// </summary>
        protected virtual void CallBackAsync()
        {
            if (CurrentApplication.Session.UserIsLoggedIn)
            {
                this.debug?.LogAlways($"Automatic logout after {this.timeoutInMinutes} minutes of user inactivity started!");
                CurrentApplication.Exit(Global.EXIT_CODE_AUTOMATIC_LOGOUT);
            }
        }

        /// <summary>
        /// Reset does nothing until Start has been called, because the timer begins stopped.
        /// </summary>
        public void Start()
        {
            this.timer.Start();
        }

        public void Reset()
        {
            this.timer.Reset();
        }

        public void Stop()
        {
            this.timer.Stop();
        }
    }
}
