-- Entry script of the start test: leaves a mark the test reads back.
started = "entry script ran"
print(started)
