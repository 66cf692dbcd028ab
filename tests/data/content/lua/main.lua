-- Entry script shipped in the content folder: runs once lua/ is extracted to the data folder and
-- opens the main-load page, whose panel shows the extraction of the other files.
started = "entry script ran"
GamePageStackManager.Instance:PageInMainLoadStackpage()
