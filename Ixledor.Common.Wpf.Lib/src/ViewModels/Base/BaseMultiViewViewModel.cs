/*
 * Keeps one view model per key of TViewModelType, created on first open through GetNewViewModel
 * and reused afterwards, with one of them shown as CurrentViewModel. The list is ordered by
 * recency: setting CurrentViewModel moves that entry to the end, so the last entry is the most
 * recently shown. The next and prior commands move through this list. CloseViewByType removes an
 * entry and, if it was showing, opens a neighbour in its place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Ixledor.Common.Wpf.Lib.Commands;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// View model containing a collection of view models allowing navigation between them.
    /// </summary>
    public abstract class BaseMultiViewViewModel<TViewModelType> : BaseFeatureViewModel where TViewModelType : struct, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Ordered list of key and view model pairs; a list rather than a dictionary so its order
        /// can record recency.
        /// </summary>
        private readonly List<KeyValuePair<TViewModelType, BaseFeatureViewModel>> _viewModels;

        private BaseFeatureViewModel _currentViewModel;
        private ICommand _navigateNextCommand;
        private ICommand _navigatePriorCommand;

        protected BaseMultiViewViewModel()
        {
            _viewModels = new List<KeyValuePair<TViewModelType, BaseFeatureViewModel>>();
        }

        public ICommand NavigateNextCommand
        {
            get
            {
                // Created once on first read; both commands stay disabled unless more than one
                // view exists and one is current.
                return _navigateNextCommand ?? (_navigateNextCommand = new RelayCommand(NavigateNextAction, CanNavigateNext));
            }
        }

        public ICommand NavigatePriorCommand
        {
            get
            {
                return _navigatePriorCommand ?? (_navigatePriorCommand = new RelayCommand(NavigatePriorAction, CanNavigatePrior));
            }
        }

        protected abstract BaseFeatureViewModel GetNewViewModel(TViewModelType viewType);

        private void NavigateNextAction(object obj)
        {
            var currentIndex = GetIndexOfViewModel(CurrentViewModel);

            var newIndex = currentIndex == _viewModels.Count - 1 ? 0 : currentIndex;

            CurrentViewModel = _viewModels[newIndex].Value;
        }

        private void NavigatePriorAction(object obj)
        {
            var currentIndex = GetIndexOfViewModel(CurrentViewModel);

            // Wraps from the first entry to the last; with A, B, C and C current at index 2, B is
            // chosen and the setter moves it to the end, giving A, C, B.
            var newIndex = currentIndex == 0 ? _viewModels.Count - 1 : currentIndex - 1;

            CurrentViewModel = _viewModels[newIndex].Value;
        }

        private bool CanNavigateNext(object obj)
        {
            return _viewModels.Count > 1 && CurrentViewModel != null;
        }

        private bool CanNavigatePrior(object obj)
        {
            return _viewModels.Count > 1 && CurrentViewModel != null;
        }

        /// <summary>
        /// The currently displayed view model.
        /// </summary>
        public BaseFeatureViewModel CurrentViewModel
        {
            get => _currentViewModel;
            set
            {
                // Assigning the same instance does nothing, so no reordering or change
                // notification happens.
                if (_currentViewModel == value) { return; }

                var previous = CurrentViewModel;
                _currentViewModel = value;
                // Moving to the end keeps the most recently shown view last; an instance not in
                // the list is left out of the order.
                MoveViewModelToTop(_currentViewModel);
                OnCurrentViewChanged(previous, value);
                OnPropertyChanged("CurrentViewModel");
            }
        }

        private bool OpenViewByType(TViewModelType viewType)
        {
            // FirstOrDefault on a list of structs returns a default pair whose Value is null when
            // no key matches, which the check below tests.
            var existing = _viewModels.FirstOrDefault(x => x.Key.Equals(viewType));

            if (existing.Value == null)
            {
                existing = new KeyValuePair<TViewModelType, BaseFeatureViewModel>(viewType, GetNewViewModel(viewType));

                // The new view is appended, so it is already last when made current.
                _viewModels.Add(existing);
            }

            CurrentViewModel = existing.Value;

            return false;
        }

        /// <summary>
        /// Moves a view model to the 'top' of the view stack
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        private void MoveViewModelToTop(BaseFeatureViewModel viewModel)
        {
            var viewModelIndex = GetIndexOfViewModel(viewModel);

            // Nothing to do when the view is absent or already last.
            if (viewModelIndex == -1 || viewModelIndex == _viewModels.Count - 1) { return; }

            var existingPair = _viewModels[viewModelIndex];

            _viewModels.RemoveAt(viewModelIndex);

            _viewModels.Add(existingPair);
        }

        private int GetIndexOfViewModel(BaseFeatureViewModel viewModel)
        {
            for (var i = 0; i < _viewModels.Count; i++)
            {
                // Matches by view model equality, not by key.
                if (Equals(_viewModels[i].Value, viewModel))
                {
                    return i;
                }
            }

            return -1;
        }

        private void OnCurrentViewChanged(BaseFeatureViewModel previousViewModel, BaseFeatureViewModel newViewModel)
        {}

        protected bool OpenView(TViewModelType viewType)
        {
            if (OpenViewByType(viewType))
            {
                return true;
            }

            return false;
        }

        protected void CloseViewByType(TViewModelType viewType)
        {
            for (var i = 0; i < _viewModels.Count; i++)
            {
                var pair = _viewModels[i];
                if (Equals(pair.Key, viewType))
                {
                    // single case
                    if (_viewModels.Count == 1)
                    {
                        // Closing the only view leaves no view current.
                        _viewModels.Clear();
                        CurrentViewModel = null;
                        return;
                    }

                    // Currently Displayed
                    if (Equals(CurrentViewModel, pair.Value))
                    {
                        // When the closed view is current, the second entry is chosen if the closed
                        // view is the first, otherwise the entry before it. The view to reopen is found
                        // before the removal shifts the indexes.
                        var j = i;
                        if (j == 0) { j = 1; }
                        else { j = i - 1; }

                        var view = _viewModels[j].Key;
                                                                
                        _viewModels.RemoveAt(i);

                        // Reopening by key finds the surviving entry, makes it current and moves
                        // it to the end.
                        OpenViewByType(view);
                    }
                    else
                    {
                        // Closing a hidden view leaves the current one and its position unchanged.
                        _viewModels.RemoveAt(i);
                    }
                }
            }
        }
    }
}
