/*
 * Runs a step-by-step walkthrough. The constructor loads the steps from a HowToPrayDataProvider
 * and shows the first step. The next and previous commands move CurrentStep one place from the
 * step passed in as their parameter. Each move first recomputes the two button flags from the
 * target index and then changes CurrentStep. The setters raise change notifications only when the
 * value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelraTo.Shared.Models;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.Providers;
using PelraTo.Shared.ViewModels;
using Xamarin.Forms;

namespace PelraTo.HowToPray.ViewModels
{
    public class HowToPrayViewModel : ExtendedBaseViewModel
    {
        private readonly IHowToPrayData data;
        private ObservableCollection<HowToPrayModel> listOfSteps;
        protected Command<HowToPrayModel> nextStepCommand;
        protected Command<HowToPrayModel> previousStepCommand;
        private HowToPrayModel currentStep;
        /// <summary>
        /// These defaults match starting on the first step: previous is hidden and next is shown.
        /// </summary>
        private bool isPreviousStepButtonVisible = false;
        private bool isNextStepButtonVisible = true;

        protected ObservableCollection<HowToPrayModel> Steps
        {
            get => this.listOfSteps;
            set
            {
                if (Equals(this.listOfSteps, value)) return;
                this.listOfSteps = value;
                OnPropertyChanged();
            }
        }

        public HowToPrayModel CurrentStep
        {
            get => this.currentStep;
            set
            {
                if (Equals(this.currentStep, value)) return;
                this.currentStep = value;
                OnPropertyChanged();
            }
        }

        public bool IsPreviousStepButtonVisible
        {
            get => this.isPreviousStepButtonVisible;
            set
            {
                if (this.isPreviousStepButtonVisible == value) return;
                this.isPreviousStepButtonVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsNextStepButtonVisible
        {
            get => this.isNextStepButtonVisible;
            set
            {
                if (this.isNextStepButtonVisible == value) return;
                this.isNextStepButtonVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The command is created on first access and cached, so every binding gets the same
        /// instance.
        /// </summary>
        public Command<HowToPrayModel> NextStepCommand => nextStepCommand
                                                          ?? (nextStepCommand =
                                                              new Command<HowToPrayModel>(ShowNextSection));

        public Command<HowToPrayModel> PreviousStepCommand => previousStepCommand
                                                              ?? (previousStepCommand =
                                                                  new Command<HowToPrayModel>(ShowPreviousSection));

        public HowToPrayViewModel(INavigationService navigationService, IServiceProvider provider,
            IRosaryData rosaryData) : base(navigationService, provider, rosaryData)
        {
            this.data = new HowToPrayDataProvider();
            Config();
        }

        private void Config()
        {
            // The provider's steps are copied into a new observable collection that the view model
            // owns.
            Steps = new ObservableCollection<HowToPrayModel>(this.data.Steps?.ToList());

            // This needs at least one step, because First throws InvalidOperationException on an
            // empty collection.
            CurrentStep = Steps.First();
        }

        private void ShowNextSection(HowToPrayModel currentHowToPrayModel)
        {
            // The position comes from IndexOf on the command parameter, not from CurrentStep. With
            // five steps and a parameter at index 3, the target is 4.
            int nextSectionIndex = Steps.IndexOf(currentHowToPrayModel) + 1;

            // The flags are updated before CurrentStep changes, so bindings see both for the new
            // step.
            CheckIfNextOrPreviousButtonShouldBeVisible(nextSectionIndex);

            CurrentStep = Steps.ElementAt(nextSectionIndex);
        }

        private void ShowPreviousSection(HowToPrayModel currentHowToPrayModel)
        {
            // With the parameter at index 1, the target is 0, which hides the previous button.
            int previousSectionIndex = Steps.IndexOf(currentHowToPrayModel) - 1;

            CheckIfNextOrPreviousButtonShouldBeVisible(previousSectionIndex);

            CurrentStep = Steps.ElementAt(previousSectionIndex);
        }

        private void CheckIfNextOrPreviousButtonShouldBeVisible(int currentSectionIndex)
        {
            // With five steps, index 0 hides previous and index 4 hides next; any index in between
            // shows both.
            IsPreviousStepButtonVisible = currentSectionIndex != 0;

            IsNextStepButtonVisible = (currentSectionIndex == (Steps.Count - 1)) == false;
        }
    }
}
