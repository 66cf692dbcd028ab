-- Entry script shipped in the content folder: runs once it is extracted to the data folder.
started = "entry script ran"
