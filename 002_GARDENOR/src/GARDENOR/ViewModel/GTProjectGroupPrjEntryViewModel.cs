/*
 * Adds no members; all behavior comes from GTProjectGroupEntryViewModel.
 */
namespace GARDENOR.ViewModel {
    public class GTProjectGroupPrjEntryViewModel : GTProjectGroupEntryViewModel { 
    }
}
