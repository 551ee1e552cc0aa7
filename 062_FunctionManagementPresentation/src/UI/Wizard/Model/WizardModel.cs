/*
 * Tracks the active step of a wizard by holding an ordered list of step presenters and moving a
 * pointer through it. Each navigation method assigns CurrentPresenter and then CurrentStep. The
 * step setter shifts the old step into PriorStep, so PriorStepChanged fires before
 * CurrentStepChanged. The current index is never stored; each read finds it by searching the list
 * for the current step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FunctionManagement.Presentation.UI.Wizard.Presenter;

namespace FunctionManagement.Presentation.UI.Wizard.Model
{
	public sealed class WizardModel : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
		public event EventHandler CurrentStepChanged;
		public event EventHandler PriorStepChanged;
		private readonly WizardParams _wizardParams;
		private readonly List<PresenterStepBase> _wizardPresenterSteps;
		private IWizardStep _currentStep;
		private IWizardStep _priorStep;

		public WizardParams WizardParams
		{
			get { return _wizardParams; }
		}

		public int CurrentStepIndex
		{
			get { return GetWizardStepIndex(CurrentStep); }
		}

		public IWizardStep CurrentStep
		{
			get { return _currentStep; }
			private set
			{
				// Reassigning the same step instance fires no events and leaves PriorStep
				// untouched.
				if (!ReferenceEquals(_currentStep, value))
				{
					PriorStep = _currentStep;
					_currentStep = value;
					OnCurrentStepChanged();
				}
			}
		}

		public IWizardStep PriorStep
		{
			get { return _priorStep; }
			private set
			{
				// No equality check here, so PriorStepChanged fires on every real change of
				// CurrentStep.
				_priorStep = value;
				OnPriorStepChanged();
			}
		}

		public PresenterStepBase CurrentPresenter { get; private set; }
		public List<PresenterStepBase> WizardPresenterSteps
		{
			get { return _wizardPresenterSteps; }
		}

		public WizardModel(WizardParams wizardParams, List<PresenterStepBase> wizardPresenterSteps)
		{
			_wizardParams = wizardParams;
			_wizardPresenterSteps = wizardPresenterSteps;
		}

		public void Init()
		{
			CurrentPresenter = _wizardPresenterSteps[0];
			CurrentStep = _wizardPresenterSteps[0].Step;
		}

		public void NextStep()
		{
			// CurrentPresenter must be set first because both lines read CurrentStepIndex, which
			// only changes once CurrentStep is assigned. For example, from index 1 both lines pick
			// index 2.
			CurrentPresenter = WizardPresenterSteps[CurrentStepIndex + 1];
			CurrentStep = WizardPresenterSteps[CurrentStepIndex + 1].Step;
		}

		public void PreviousStep()
		{
			CurrentPresenter = WizardPresenterSteps[CurrentStepIndex - 1];
			CurrentStep = WizardPresenterSteps[CurrentStepIndex - 1].Step;
		}

		public void GotoStep(int index)
		{
			CurrentPresenter = WizardPresenterSteps[index];
			CurrentStep = WizardPresenterSteps[index].Step;
		}

		public void MoveStep(int stepCount)
		{
			// stepCount may be negative: from index 3, MoveStep(-2) selects index 1. An index
			// outside the list makes the List indexer throw ArgumentOutOfRangeException.
			CurrentPresenter = WizardPresenterSteps[CurrentStepIndex + stepCount];
			CurrentStep = WizardPresenterSteps[CurrentStepIndex + stepCount].Step;
		}

		public bool HasNextStep()
		{
			// With 4 steps and the current index at 3, 3 + 1 < 4 is false, so the last step has no
			// next.
			return CurrentStepIndex + 1 < WizardPresenterSteps.Count;
		}

		public void Cancel() { }

		private int GetWizardStepIndex(IWizardStep wizardStep)
		{
			// Returns -1 when no presenter's Step equals the given step.
			return WizardPresenterSteps.FindIndex(x => x.Step.Equals(wizardStep));
		}

		private void OnCurrentStepChanged()
		{
			if (CurrentStepChanged != null)
				CurrentStepChanged(this, EventArgs.Empty);
		}

		private void OnPriorStepChanged()
		{
			if (PriorStepChanged != null)
				PriorStepChanged(this, EventArgs.Empty);
		}
	}
}
